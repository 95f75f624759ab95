<%@ Page Language="C#" Inherits="manage_Shop_Producerlist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>选择厂商</title>
<script type="text/javascript">
// 把选中的厂商名填回打开本页的窗口中的输入框（OpenerText）
function SelectProducer(name) {
    if (window.opener) window.opener.document.getElementById("<%= HttpUtility.JavaScriptStringEncode(m_UserInput) %>").value = name;
    window.close();
}
</script>
</head>
<body>
<form id="form1" runat="server">
<p>厂商名称：<input type="text" name="TxtKeyWord" /> <input type="submit" value="搜索" /></p>
<asp:Repeater ID="RepUser" runat="server" OnItemDataBound="RepUser_ItemDataBound">
<ItemTemplate><div><a href="javascript:void(0)" onclick="SelectProducer(this.textContent)"><%# HttpUtility.HtmlEncode(Eval("Producername")) %></a></div></ItemTemplate>
</asp:Repeater>
<div id="DivUserName" runat="server">没有厂商</div>
<div id="pager1" runat="server"></div>
</form>
</body>
</html>

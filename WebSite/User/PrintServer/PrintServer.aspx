<%@ Page Language="C#" Inherits="User_PrintServer_PrintServer" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>印刷设计</title>
<script type="text/javascript">
// 设计器（Flash，不在本站）选中的面与遮罩写入隐藏字段，由 ShowPrint.aspx 合成
function SetBG(pic, mask, type) {
    document.getElementById("hfImg").value = "0,1,0,0," + pic + ",0,0|";
    document.getElementById("hfMack").value = "0,2,0,0," + mask + ",0,0|";
}
function SetMask(mask) {
    document.getElementById("hfMack").value = "0,2,0,0," + mask + ",0,0|";
}
</script>
</head>
<body>
<form id="form1" runat="server">
<div id="editor" data-vars="<%= js %>" data-proportion="<%= bl %>" data-width="<%= w %>" data-height="<%= h %>"></div>
<p>面：<asp:Label ID="Label1" runat="server" /></p>
<p>遮罩：<asp:Label ID="Label2" runat="server" /></p>
<p>字体：<asp:DropDownList ID="ddlFontType" runat="server" /></p>
<asp:HiddenField ID="hfImg" runat="server" />
<asp:HiddenField ID="hfMack" runat="server" />
</form>
</body>
</html>

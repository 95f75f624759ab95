<%@ Page Language="C#" Inherits="manage_Flex_AddProteat" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>产品</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="LblTitle" runat="server" Text="添加产品" /></h3>
<p>产品名称：<asp:TextBox ID="productname" runat="server" /> <asp:RequiredFieldValidator ID="ReqName" runat="server" ControlToValidate="productname" ErrorMessage="产品名称不能为空" Display="Dynamic" /></p>
<p>排序：<asp:TextBox ID="p_num" runat="server" Text="0" /></p>
<p>产品类型：<asp:DropDownList ID="p_Type" runat="server"><asp:ListItem Value="1">像册类</asp:ListItem><asp:ListItem Value="2">礼品类</asp:ListItem><asp:ListItem Value="3">其他类</asp:ListItem></asp:DropDownList></p>
<p>Flex模板：<asp:DropDownList ID="p_IspageTemplate" runat="server"><asp:ListItem Value="0">公用Flex模板</asp:ListItem><asp:ListItem Value="1">像册专用</asp:ListItem></asp:DropDownList></p>
<p>双面：<asp:DropDownList ID="p_DoublePage" runat="server"><asp:ListItem Value="1">单面</asp:ListItem><asp:ListItem Value="2">双面</asp:ListItem><asp:ListItem Value="3">双面跨页</asp:ListItem></asp:DropDownList></p>
<p>说明：<asp:TextBox ID="p_info" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /> <a href="ProteatManage.aspx">返回产品管理</a></p>
</form>
</body>
</html>

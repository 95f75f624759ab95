<%@ Page Language="C#" Inherits="manage_Guild_EditDisprove" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改反馈</title></head>
<body>
<form id="form1" runat="server">
<h1>修改反馈</h1>
<p>标题：<asp:TextBox ID="txtariteTitle" runat="server" /></p>
<p>类型：<asp:DropDownList ID="DrType" runat="server"><asp:ListItem>建议</asp:ListItem><asp:ListItem>投诉</asp:ListItem><asp:ListItem>举报</asp:ListItem></asp:DropDownList></p>
<p>内容：<asp:TextBox ID="txtText" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="btnDisprove" runat="server" Text="保存" OnClick="btnDisprove_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="EvreTix.WebSite.User.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名：<asp:TextBox ID="TxtUserName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="BtnLogin" runat="server" Text="登录" OnClick="BtnLogin_Click" /></p>
</form>
</body>
</html>

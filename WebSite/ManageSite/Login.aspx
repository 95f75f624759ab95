<%@ Page Language="C#" Inherits="ManageSite_Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
<img src="<%= GetLogo() %>" alt="" />
<p>用户名：<asp:TextBox ID="TxtUserName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /></p>
<p>验证码：<asp:TextBox ID="TxtValidateCode" runat="server" /> <img src="/ManageSite/ValidateCode.aspx" alt="验证码" onclick="this.src='/ManageSite/ValidateCode.aspx?'+Math.random()" /></p>
<p><asp:ImageButton ID="IbtnEnter" runat="server" AlternateText="登录" OnClick="IbtnEnter_Click" /></p>
</form>
</body>
</html>

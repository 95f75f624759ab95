<%@ Page Language="C#" Inherits="guild_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会首页</title></head>
<body>
<form id="form1" runat="server">
<h1>公会首页</h1>
<p>昵称：<asp:Label ID="lblnichen" runat="server" /></p>
<p>贡献：<asp:Label ID="lblProffer" runat="server" /></p>
<p>短消息：<asp:Label ID="lblMessageCount" runat="server" /></p>
<asp:Panel ID="Panel1" runat="server">
<p>用户名：<asp:TextBox ID="txtUserName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
<p><asp:Button ID="btnLogin" runat="server" Text="登录" /> <asp:Button ID="btnReg" runat="server" Text="注册" /></p>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<p>公会：<asp:Label ID="lblGhName" runat="server" /></p>
<p>用户：<asp:Label ID="lblFootUserName" runat="server" /></p>
</asp:Panel>
</form>
</body>
</html>

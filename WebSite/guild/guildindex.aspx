<%@ Page Language="C#" Inherits="guild_guildindex" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会</title></head>
<body>
<form id="form1" runat="server">
<h1>公会</h1>
<asp:Panel ID="Panel1" runat="server">
<p>公会</p>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<p>已登录</p>
</asp:Panel>
</form>
</body>
</html>

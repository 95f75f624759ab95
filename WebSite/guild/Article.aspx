<%@ Page Language="C#" Inherits="guild_Article" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会文章</title></head>
<body>
<form id="form1" runat="server">
<h1>公会文章</h1>
<p>公会：<asp:Label ID="lblGHUSerName" runat="server" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_IndexColumn" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会栏目</title></head>
<body>
<form id="form1" runat="server">
<h1>公会栏目</h1>
<p><asp:Label ID="Label8" runat="server" /></p>
<p><asp:Label ID="Label9" runat="server" /></p>
<p><asp:Repeater ID="Repeater" runat="server" /></p>
<p><asp:Repeater ID="Repeater1" runat="server" /></p>
</form>
</body>
</html>

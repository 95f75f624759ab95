<%@ Page Language="C#" Inherits="guild_GHlink" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会链接</title></head>
<body>
<form id="form1" runat="server">
<h1>公会链接</h1>
<p><asp:Label ID="Label8" runat="server" /></p>
<p><asp:Label ID="Label9" runat="server" /></p>
<p><asp:Repeater ID="Repeater1" runat="server" /></p>
<p><asp:Repeater ID="Repeater2" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" /></p>
</form>
</body>
</html>

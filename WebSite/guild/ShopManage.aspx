<%@ Page Language="C#" Inherits="guild_ShopManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会商店</title></head>
<body>
<form id="form1" runat="server">
<h1>公会商店</h1>
<p><asp:Label ID="Label8" runat="server" /></p>
<p><asp:Label ID="Label9" runat="server" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_AddTemplate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>模板</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="lbldaohang" runat="server" /></p>
<h1><asp:Label ID="lblhead" runat="server" /></h1>
</form>
</body>
</html>

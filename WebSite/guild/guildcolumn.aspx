<%@ Page Language="C#" Inherits="guild_guildcolumn" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会栏目</title></head>
<body>
<form id="form1" runat="server">
<h1>公会栏目</h1>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_GhWelcomeWord" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会欢迎词</title></head>
<body>
<form id="form1" runat="server">
<h1>公会欢迎词</h1>
</form>
</body>
</html>

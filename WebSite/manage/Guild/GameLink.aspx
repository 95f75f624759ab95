<%@ Page Language="C#" Inherits="manage_Guild_GameLink" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>游戏链接</title></head>
<body>
<form id="form1" runat="server">
<h1>游戏链接</h1>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_BBSLlink" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>论坛链接</title></head>
<body>
<form id="form1" runat="server">
<h1>论坛链接</h1>
</form>
</body>
</html>

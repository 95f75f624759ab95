<%@ Page Language="C#" Inherits="OA_manage_zo_Left" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>导航</title></head>
<body>
<form id="form1" runat="server">
<ul><li><a href="Main.aspx" target="main">办公首页</a></li></ul>
</form>
</body>
</html>

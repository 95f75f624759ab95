<%@ Page Language="C#" Inherits="manage_BBS_Variable" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>论坛变量</title></head>
<body>
<form id="form1" runat="server">
<h3>论坛变量</h3>
</form>
</body>
</html>

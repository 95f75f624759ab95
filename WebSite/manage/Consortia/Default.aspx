<%@ Page Language="C#" Inherits="manage_Consortia_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会管理</title></head>
<body>
<form id="form1" runat="server">
<h1>公会管理</h1>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="OA_manage_zo_middle" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>分隔栏</title></head>
<body>
<form id="form1" runat="server">
<div>&nbsp;</div>
</form>
</body>
</html>

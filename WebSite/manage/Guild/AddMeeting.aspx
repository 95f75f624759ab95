<%@ Page Language="C#" Inherits="manage_Guild_AddMeeting" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加会议</title></head>
<body>
<form id="form1" runat="server">
<h1>添加会议</h1>
</form>
</body>
</html>

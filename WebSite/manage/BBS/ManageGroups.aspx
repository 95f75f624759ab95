<%@ Page Language="C#" Inherits="manage_BBS_ManageGroups" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>用户组管理</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Button ID="Button7" runat="server" Text="添加用户组" OnClick="Button7_Click" /></p>
</form>
</body>
</html>

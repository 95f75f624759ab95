<%@ Page Language="C#" Inherits="manage_BBS_ForumAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>添加版块</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Button ID="sumit" runat="server" Text="添加" OnClick="sumit_Click" /></p>
</form>
</body>
</html>

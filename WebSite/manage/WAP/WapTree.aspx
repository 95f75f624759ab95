<%@ Page Language="C#" Inherits="manage_WAP_WapTree" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP节点</title></head>
<body>
<form id="form1" runat="server">
<asp:TreeView ID="tvNav" runat="server" />
</form>
</body>
</html>

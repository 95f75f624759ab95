<%@ Page Language="C#" Inherits="manage_Guild_AddOffice" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加职位</title></head>
<body>
<form id="form1" runat="server">
<h1>添加职位</h1>
<p>公会ID：<asp:TextBox ID="txtGid" runat="server" /></p>
<p>职位：<asp:TextBox ID="txtOClass" runat="server" /></p>
<p>级别：<asp:TextBox ID="txtOlevel" runat="server" /></p>
<p>用户：<asp:TextBox ID="txtOUserID" runat="server" /></p>
<p>权限：<asp:TextBox ID="txtPermissions" runat="server" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_AddGHUser" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会用户</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="dahang" runat="server" /></p>
<h1><asp:Label ID="lblhead" runat="server" /></h1>
<p><asp:Label ID="lblID2" runat="server" Text="ID：" /><asp:Label ID="lblID" runat="server" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /> <asp:Button ID="btnCancel" runat="server" Text="返回" OnClick="btnCancel_Click" /></p>
</form>
</body>
</html>

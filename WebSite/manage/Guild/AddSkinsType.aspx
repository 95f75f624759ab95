<%@ Page Language="C#" Inherits="manage_Guild_AddSkinsType" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>风格类型</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="lbldaohang" runat="server" /></p>
<h1><asp:Label ID="lblhead" runat="server" /></h1>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_UpdateGameClass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改游戏类别</title></head>
<body>
<form id="form1" runat="server">
<h1>修改游戏类别</h1>
<p>类别名：<asp:TextBox ID="txtGClassName" runat="server" /></p>
<p>组：<asp:TextBox ID="txtGroupID" runat="server" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>

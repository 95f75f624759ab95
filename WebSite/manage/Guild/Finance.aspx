<%@ Page Language="C#" Inherits="manage_Guild_Finance" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会财务</title></head>
<body>
<form id="form1" runat="server">
<h1>公会财务</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand" />
<p><asp:CheckBox ID="CheckBoxGameClass" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxGameClass_CheckedChanged" Text="全选" /> <asp:Button ID="btndelSelect" runat="server" Text="删除选中" OnClick="btndelSelect_Click" /></p>
</form>
</body>
</html>

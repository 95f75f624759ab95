<%@ Page Language="C#" Inherits="manage_BBS_AllRoles" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>论坛角色</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>ID</th><th>角色</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate>
<tr><td><%# Eval("RoleID") %></td><td><%# Eval("Name") %></td><td>
<asp:LinkButton ID="LnkEdit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("RoleID") %>'>编辑</asp:LinkButton>
<asp:LinkButton ID="LnkDel" runat="server" CommandName="Del" CommandArgument='<%# Eval("RoleID") %>'>用户</asp:LinkButton>
</td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<p>角色名：<asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button3" runat="server" Text="添加角色" OnClick="Button3_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_WapNodeManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP节点管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="AddWapNode.aspx?PNodeid=0">添加节点</a></p>
<table>
<tr><th></th><th>节点</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate>
<tr><td><input type="checkbox" name="Item" value="<%# Eval("N_ID") %>" /></td>
<td><%# GetIcon(Eval("NodeName").ToString(), Eval("N_ID").ToString(), Eval("Depth").ToString()) %></td>
<td><%# GetOper(Eval("N_ID").ToString()) %></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
<asp:Button ID="Button3" runat="server" Text="批量删除" OnClick="Button3_Click" OnClientClick="return confirm('确实要删除选中的节点吗？');" />
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_Caller" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>游戏日志</title></head>
<body>
<form id="form1" runat="server">
<h1>游戏日志</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th>ID</th><th>用户ID</th><th>内容</th><th>时间</th><th>操作</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("ID") %></td><td><%# Eval("UserID") %></td><td><%# Eval("Content") %></td><td><%# Eval("AddTime") %></td><td><asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' Text="删除" /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</form>
</body>
</html>

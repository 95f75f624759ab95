<%@ Page Language="C#" Inherits="manage_Guild_VoteManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>投票管理</title></head>
<body>
<form id="form1" runat="server">
<h1>投票管理</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th></th><th>ID</th><th>标题</th><th>创建时间</th><th>截止时间</th><th>操作</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:CheckBox ID="item" runat="server" /><asp:Label ID="lblHiddenID" runat="server" Visible="false" Text='<%# Eval("Vid") %>' /></td><td><%# Eval("Vid") %></td><td><%# Eval("Vtitle") %></td><td><%# Eval("CreateTime") %></td><td><%# Eval("ExpiredTime") %></td><td><asp:LinkButton ID="View" runat="server" CommandName="View" CommandArgument='<%# Eval("Vid") %>' Text="查看" /> <asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("Vid") %>' Text="删除" /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="CheckBoxVote" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选" /> <asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" /></p>
<p>共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></p>
</form>
</body>
</html>

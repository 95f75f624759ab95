<%@ Page Language="C#" Inherits="manage_Guild_GHManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会管理</title></head>
<body>
<form id="form1" runat="server">
<h1>公会管理</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th></th><th>ID</th><th>公会名</th><th>创建人</th><th>状态</th><th>操作</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:CheckBox ID="item" runat="server" /><asp:Label ID="LabelHiddenID" runat="server" Visible="false" Text='<%# Eval("Gid") %>' /></td><td><%# Eval("Gid") %></td><td><%# Eval("Gname") %></td><td><%# GetUserName(Eval("GCreateUserID").ToString()) %></td><td><%# GetIsAuiter(Eval("GCheck").ToString()) %></td><td><asp:LinkButton ID="Edit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("Gid") %>' Text="修改" /> <asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("Gid") %>' Text="删除" /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选" /> <asp:Button ID="Button2" runat="server" Text="审核选中" OnClick="Button2_Click" /> <asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" /></p>
<asp:Panel ID="panelpage" runat="server">共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></asp:Panel>
</form>
</body>
</html>

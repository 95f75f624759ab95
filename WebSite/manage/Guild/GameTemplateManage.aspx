<%@ Page Language="C#" Inherits="manage_Guild_GameTemplateManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>模板管理</title></head>
<body>
<form id="form1" runat="server">
<h1>模板管理</h1>
<asp:Repeater ID="Repeater1" runat="server">
<HeaderTemplate><table><tr><th></th><th>ID</th><th>模板名</th><th>模板组</th><th>启用</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:CheckBox ID="item" runat="server" /></td><td><%# Eval("ID") %></td><td><%# Eval("TemplateName") %></td><td><%# GetGroupName(Eval("GroupID").ToString()) %></td><td><%# GetIsUse(Eval("IsUse").ToString()) %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选" /> <asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" /></p>
<asp:Panel ID="panelpage" runat="server">共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></asp:Panel>
</form>
</body>
</html>

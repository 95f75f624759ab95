<%@ Page Language="C#" Inherits="manage_Guild_GameClassManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>游戏类别管理</title></head>
<body>
<form id="form1" runat="server">
<h1>游戏类别管理</h1>
<p><asp:TextBox ID="txtSearchGameClass" runat="server" /> <asp:Button ID="Button1" runat="server" Text="搜索" OnClick="Button1_Click" /></p>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th></th><th>ID</th><th>类别名</th><th>组</th><th>操作</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:CheckBox ID="chkSel" runat="server" /><asp:Label ID="LabelHiddenID" runat="server" Visible="false" Text='<%# Eval("GCID") %>' /></td><td><%# Eval("GCID") %></td><td><%# Eval("GClassName") %></td><td><%# Eval("G_GroupID") %></td><td><asp:LinkButton ID="Edit" runat="server" CommandName="Edit" CommandArgument='<%# Eval("GCID") %>' Text="修改" /> <asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("GCID") %>' Text="删除" /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="CheckBoxGameClass" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBoxGameClass_CheckedChanged" Text="全选" /> <asp:Button ID="Button2" runat="server" Text="删除选中" OnClick="Button2_Click" /></p>
<p>共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></p>
</form>
</body>
</html>

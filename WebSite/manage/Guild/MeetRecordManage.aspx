<%@ Page Language="C#" Inherits="manage_Guild_MeetRecordManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>会议记录管理</title></head>
<body>
<form id="form1" runat="server">
<h1>会议记录管理</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th></th><th>ID</th><th>用户</th><th>公会</th><th>操作</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:CheckBox ID="item" runat="server" /><asp:Label ID="lblHide" runat="server" Visible="false" Text='<%# Eval("ID") %>' /></td><td><%# Eval("ID") %></td><td><%# GetUserName(Eval("UserID").ToString()) %></td><td><%# GetGName(Eval("Gid").ToString()) %></td><td><asp:LinkButton ID="Del" runat="server" CommandName="Del" CommandArgument='<%# Eval("ID") %>' Text="删除" /></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="CheckBox2" runat="server" AutoPostBack="true" OnCheckedChanged="CheckBox2_CheckedChanged" Text="全选" /> <asp:Button ID="Button1" runat="server" Text="删除选中" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="确定" OnClick="Button2_Click" /></p>
<asp:Panel ID="panelpage" runat="server">共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></asp:Panel>
</form>
</body>
</html>

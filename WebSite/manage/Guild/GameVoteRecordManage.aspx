<%@ Page Language="C#" Inherits="manage_Guild_GameVoteRecordManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>投票记录管理</title></head>
<body>
<form id="form1" runat="server">
<h1>投票记录管理</h1>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<HeaderTemplate><table><tr><th>ID</th><th>投票</th><th>会议公会</th><th>用户</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("ID") %></td><td><%# GetVoteTitle(Eval("Vid").ToString()) %></td><td><%# GetMeeting(Eval("Mid").ToString()) %></td><td><%# GetUserName(Eval("Uid").ToString()) %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<p><asp:CheckBox ID="cbAll" runat="server" AutoPostBack="true" OnCheckedChanged="cbAll_CheckedChanged" Text="全选" /> <asp:Button ID="btndelSelec" runat="server" Text="删除选中" OnClick="btndelSelec_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameMybet" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的投注</title></head>
<body>
<form id="form1" runat="server">
<h3><%= username %> 的投注 （游戏币余额：<%= MP %>）</h3>
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField HeaderText="比赛时间"><ItemTemplate><%# GetMatchTime(Convert.ToInt32(Eval("betGameID"))) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="玩法"><ItemTemplate><%# GetMatchType(Eval("betType").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="内容"><ItemTemplate><%# GetMatchContent(Convert.ToInt32(Eval("ID")), Eval("betRemark").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="投注"><ItemTemplate><%# Eval("betMoney") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="输赢"><ItemTemplate><%# Eval("betWin") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="投注时间"><ItemTemplate><%# Eval("betTime") %></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条&nbsp; <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGame" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏</title><script type="text/javascript" src="../../JS/x_open.js"></script></head>
<body>
<form id="form1" runat="server">
<h3>正在投注的比赛</h3>
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField HeaderText="分类"><ItemTemplate><span style="color:<%# GetCate(Convert.ToInt32(Eval("matchType"))).GuessCateColor %>"><%# GetCate(Convert.ToInt32(Eval("matchType"))).GuessCateName %></span></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="比赛时间"><ItemTemplate><%# Eval("matchTime") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="让分"><ItemTemplate>[<%# Eval("concedePoints") %>] <a href="javascript:void(0)" onclick="x_open('竞猜投注','GuessGameBet.aspx?ID=<%# Eval("ID") %>&amp;team=0&amp;point=0',420,320)"><%# Eval("firstTeam") %> @ <%# Eval("firstReturn") %></a> VS <a href="javascript:void(0)" onclick="x_open('竞猜投注','GuessGameBet.aspx?ID=<%# Eval("ID") %>&amp;team=1&amp;point=0',420,320)"><%# Eval("secondTeam") %> @ <%# Eval("secondReturn") %></a></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="大小"><ItemTemplate><a href="javascript:void(0)" onclick="x_open('竞猜投注','GuessGameBet.aspx?ID=<%# Eval("ID") %>&amp;team=0&amp;point=1',420,320)">大于<%# Eval("bsPoints") %> @ <%# Eval("bigPReturn") %></a> / <a href="javascript:void(0)" onclick="x_open('竞猜投注','GuessGameBet.aspx?ID=<%# Eval("ID") %>&amp;team=1&amp;point=1',420,320)">小于<%# Eval("bsPoints") %> @ <%# Eval("sPReturn") %></a></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="投注截止"><ItemTemplate><%# Eval("OverTime") %></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条&nbsp; <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
</form>
</body>
</html>

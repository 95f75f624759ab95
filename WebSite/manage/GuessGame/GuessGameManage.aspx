<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜比赛管理</title></head>
<body>
<form id="form1" runat="server">
<h3>竞猜比赛管理 <asp:Label ID="help_Label" runat="server" Text="帮助" /></h3>
<p><a href="GuessGameAdd.aspx">添加比赛</a> | <a href="GuessGameManage.aspx">全部</a> | <a href="GuessGameManage.aspx?Isover=0">未发布</a> | <a href="GuessGameManage.aspx?Isover=1">投注中</a> | <a href="GuessGameManage.aspx?Isover=3">投注结束</a> | <a href="GuessGameManage.aspx?Isover=2">已公布结果</a></p>
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField HeaderText="ID"><ItemTemplate><%# Eval("ID") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="分类"><ItemTemplate><%# GetCateName(Convert.ToInt32(Eval("matchType"))) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="比赛时间"><ItemTemplate><%# Eval("matchTime") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="对阵"><ItemTemplate><%# Eval("firstTeam") %> VS <%# Eval("secondTeam") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="投注截止"><ItemTemplate><%# Eval("OverTime") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# MatchStatus(Eval("IsOver").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><%# GetHtml(Eval("ID").ToString(), Eval("IsOver").ToString()) %></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条&nbsp; <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
</form>
</body>
</html>

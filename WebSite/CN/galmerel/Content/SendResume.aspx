<%@ Page Language="C#" Inherits="CN_galmerel_Content_SendResume" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>投递视频简历</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<table>
<tr><th>职位名称</th><th>人数</th><th>工作地点</th><th>结束时间</th><th>操作</th></tr>
<asp:Repeater ID="gvCard" runat="server"><ItemTemplate>
<tr><td><a href="JobInfo.aspx?ID=<%# Eval("Jid") %>"><%# Server.HtmlEncode(Eval("Jname") + "") %></a></td><td><%# Eval("Jnum") %></td><td><%# Server.HtmlEncode(Eval("Jadd") + "") %></td><td><%# Eval("Jendtime") %></td><td><%# GetVote(Eval("Jid") + "") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="CN_galmerel_Position_PositionManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>职位管理</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<p><a href="AddPosition.aspx">添加职位</a></p>
<table>
<tr><th>职位名称</th><th>人数</th><th>结束时间</th><th>视频房间</th><th>操作</th></tr>
<asp:Repeater ID="gvCard" runat="server"><ItemTemplate>
<tr><td><%# Server.HtmlEncode(Eval("Jname") + "") %></td><td><%# Eval("Jnum") %></td><td><%# Eval("Jendtime") %></td><td><%# Getroom(Eval("Jid") + "") %></td>
<td><a href="AddPosition.aspx?PositionID=<%# Eval("Jid") %>">修改</a> <a href="PositionManage.aspx?menu=del&amp;ID=<%# Eval("Jid") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_playgame_AreaList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>分区列表</title></head>
<body>
<form id="form1" runat="server">
<p>游戏：<%= gameName %>　<a href="/playgame/AddArea.aspx?ID=<%= gID %>">添加分区</a></p>
<table>
<tr><th>ID</th><th>分区名称</th><th>服务器IP</th><th>开区SQL</th><th>操作</th></tr>
<asp:Repeater ID="gvCard" runat="server">
<ItemTemplate><tr><td><%# Eval("ID") %></td><td><%# Server.HtmlEncode(Eval("areaName").ToString()) %></td><td><%# Server.HtmlEncode(Eval("serverIP").ToString()) %></td>
<td><%# geturl(Eval("ID").ToString()) %></td><td><a href="AreaList.aspx?delete=<%# Eval("ID") %>&amp;gID=<%# gID %>">删除</a></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 个
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，每页 <asp:Label ID="pagess" runat="server" /> 个
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
</body>
</html>

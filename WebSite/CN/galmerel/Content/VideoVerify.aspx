<%@ Page Language="C#" Inherits="CN_galmerel_Content_VideoVerify" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频简历审核</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>视频标题</th><th>视频</th><th>上传时间</th><th>状态</th><th>操作</th></tr>
<asp:Repeater ID="gvCard" runat="server"><ItemTemplate>
<tr><td><%# Server.HtmlEncode(Eval("VidTitle") + "") %></td><td><a href="<%# Eval("VideoUrl") %>"><%# Eval("VideoUrl") %></a></td><td><%# Eval("Uploadtime") %></td><td><%# GetStatus(Eval("State") + "") %></td>
<td><a href="VideoVerify.aspx?ok=<%# Eval("Vid") %>">审核通过</a> <a href="VideoVerify.aspx?del=<%# Eval("Vid") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

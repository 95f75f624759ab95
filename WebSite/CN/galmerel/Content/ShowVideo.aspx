<%@ Page Language="C#" Inherits="CN_galmerel_Content_ShowVideo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频简历</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<p><asp:Label ID="Label1" runat="server" /></p>
<table>
<tr><td>标题：</td><td><%= Server.HtmlEncode(title) %></td></tr>
<tr id="uptr" runat="server"><td>简历内容：</td><td><%= Server.HtmlEncode(content) %></td></tr>
<tr><td>视频：</td><td><object type="application/x-shockwave-flash" data="/CN/galmerel/Flex/player.swf" width="400" height="300"><param name="flashvars" value="file=<%= url %>" /></object> <a href="<%= url %>"><%= url %></a></td></tr>
</table>
</form>
</body>
</html>

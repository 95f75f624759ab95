<%@ Page Language="C#" Inherits="CN_galmerel_Content_ViewVideo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>观看视频</title></head>
<body>
<form id="form1" runat="server">
<h3 id="LbVideoName" runat="server"></h3>
<object type="application/x-shockwave-flash" data="/CN/galmerel/Flex/player.swf" width="400" height="300"><param name="flashvars" value="file=<%= videourl %>" /></object>
<p><a href="<%= videourl %>"><%= videourl %></a></p>
<p id="LbVideoDescribe" runat="server"></p>
</form>
</body>
</html>

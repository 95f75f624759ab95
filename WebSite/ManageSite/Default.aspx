<%@ Page Language="C#" Inherits="ManageSite_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= type %> - 管理控制台</title></head>
<body>
<h2><%= type %></h2>
<p><a href="Main.aspx?nid=<%= GetSID() %>" target="main_right">管理首页</a> | <a href="SignOut.aspx">退出</a></p>
<iframe name="main_right" src="Main.aspx?nid=<%= GetSID() %>" width="100%" height="600"></iframe>
</body>
</html>

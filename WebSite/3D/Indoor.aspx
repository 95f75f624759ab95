<%@ Page Language="C#" Inherits="InDoorPage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>展位</title>
<script type="text/javascript">var usertype = '<%= usertype %>', userid = '<%= getuserid() %>';</script>
</head>
<body style="background:url('<%= bgimage %>')">
<div id="layout"><%= div %></div>
<p><a href="Indoor.aspx?Mone=logout">离开展位</a></p>
</body>
</html>

<%@ Page Language="C#" Inherits="_3D_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>3D展会</title>
<script type="text/javascript">
function showmessage(msg, type) { alert(msg); }
function onloads(s) { document.getElementById('login').style.display = s == '1' ? '' : 'none'; }
function showchat() { var c = document.getElementById('chat'); c.src = 'ShowChat.aspx?type=1'; c.style.display = ''; }
</script>
</head>
<body>
<form id="form1" runat="server">
<div id="login">
用户名：<input type="text" name="username" /> 密码：<input type="password" name="password" /> <input type="submit" value="登录" />
</div>
<p><a href="Show.aspx">展厅</a> <a href="Default.aspx?menu=logout">退出</a></p>
<iframe id="chat" style="display:none" width="400" height="300"></iframe>
</form>
</body>
</html>

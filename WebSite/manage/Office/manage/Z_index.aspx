<%@ Page Language="C#" Inherits="manage_Office_manage_Z_index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>办公管理</title></head>
<body>
<h3>办公管理</h3>
<p><a href="/OA/index.aspx">进入办公系统</a></p>
</body>
</html>

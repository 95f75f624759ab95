<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>频道首页</title></head>
<body><h3>频道首页</h3></body>
</html>

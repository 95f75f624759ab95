<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>内容页</title></head>
<body><h3>内容页</h3></body>
</html>

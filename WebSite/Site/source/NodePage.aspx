<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>单页</title></head>
<body><h3>单页</h3></body>
</html>

<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>计数链接</title></head>
<body><h3>计数链接</h3></body>
</html>

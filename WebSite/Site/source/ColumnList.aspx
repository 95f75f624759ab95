<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>栏目列表</title></head>
<body><h3>栏目列表</h3></body>
</html>

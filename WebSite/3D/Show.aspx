<%@ Page Language="C#" Inherits="_3D_Show" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>展厅</title></head>
<body style="background:url('/Images/style3D/bg.jpg'); margin:0; overflow:hidden">
<p>展位数据：<a href="/Config/ShowXML.xml">/Config/ShowXML.xml</a>，在线用户：<a href="/Config/ShowMove.xml">/Config/ShowMove.xml</a></p>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_WAP_WapConfig" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP配置</title></head>
<body></body>
</html>

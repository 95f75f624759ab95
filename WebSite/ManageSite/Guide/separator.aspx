<%@ Page Language="C#" Inherits="ManageSite_Guide_separator" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>分隔栏</title></head>
<body style="margin:0;background:#ccc;"></body>
</html>

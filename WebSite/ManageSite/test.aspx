<%@ Page Language="C#" Inherits="ManageSite_test" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>test</title></head>
<body></body>
</html>

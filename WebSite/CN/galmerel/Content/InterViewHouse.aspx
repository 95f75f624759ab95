<%@ Page Language="C#" Inherits="CN_galmerel_Content_InterViewHouse" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>面试房间</title></head>
<body>
<p><%= UserName %> <%= UserSex %> <%= UserAge %></p>
</body>
</html>

<%@ Page Language="C#" Inherits="CN_galmerel_Flex_VideoChat" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频面试房间</title></head>
<body>
<object type="application/x-shockwave-flash" data="VideoChat.swf<%= geturl %>" width="800" height="600"><param name="movie" value="VideoChat.swf<%= geturl %>" /></object>
</body>
</html>

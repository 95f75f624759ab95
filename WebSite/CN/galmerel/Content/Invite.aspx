<%@ Page Language="C#" Inherits="CN_galmerel_Content_Invite" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>面试邀请</title></head>
<body>
<h3>面试邀请</h3>
<p>企业已向您发出视频面试邀请，请按约定时间进入面试房间。</p>
</body>
</html>

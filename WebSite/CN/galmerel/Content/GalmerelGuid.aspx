<%@ Page Language="C#" Inherits="CN_galmerel_Content_GalmerelGuid" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频招聘指南</title></head>
<body>
<h3>视频招聘指南</h3>
<p>企业：<a href="../Position/PositionManage.aspx">发布职位</a>，<a href="ResumeManage.aspx">查看应聘简历</a>，<a href="VideoHouseApply.aspx">申请面试房间</a>，<a href="CompanyHouseManage.aspx">进入面试房间</a>。</p>
<p>个人：<a href="AddVideo.aspx">上传视频简历</a>，<a href="SendResume.aspx">投递简历</a>，<a href="CompanyHouseManage.aspx">进入面试房间</a>。</p>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Guild_ViewSpaceLog" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查看日志</title></head>
<body>
<form id="form1" runat="server">
<h1>查看日志</h1>
<p>ID：<asp:Literal ID="LitLid" runat="server" /></p>
<p>标题：<asp:Literal ID="LitLTitle" runat="server" /></p>
<p>内容：<asp:Literal ID="LitLcontent" runat="server" /></p>
<p>类型：<asp:Literal ID="LitLogType" runat="server" /></p>
<p>用户：<asp:Literal ID="LitUserName" runat="server" /></p>
</form>
</body>
</html>

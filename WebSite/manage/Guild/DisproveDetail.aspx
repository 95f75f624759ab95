<%@ Page Language="C#" Inherits="manage_Guild_DisproveDetail" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>反馈详情</title></head>
<body>
<form id="form1" runat="server">
<h1>反馈详情</h1>
<p>ID：<asp:Literal ID="LitFeedbackId" runat="server" /></p>
<p>标题：<asp:Literal ID="LitAriceTitle" runat="server" /></p>
<p>类型：<asp:Literal ID="LitArticeType" runat="server" /></p>
<p>内容：<asp:Literal ID="LitText" runat="server" /></p>
<p>公会：<asp:Literal ID="LitGName" runat="server" /></p>
<p>用户：<asp:Literal ID="LitUName" runat="server" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="OA_manage_zo_Main" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>办公首页</title></head>
<body>
<form id="form1" runat="server">
<p>欢迎您，<asp:Literal ID="litUserName" runat="server" /></p>
<p>今天是：<asp:Literal ID="litDate" runat="server" /></p>
<p>版本：<asp:Label ID="Version" runat="server" /></p>
</form>
</body>
</html>

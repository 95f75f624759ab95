<%@ Page Language="C#" Inherits="ManageSite_Main" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理首页</title></head>
<body>
<p>欢迎您，<asp:Literal ID="ltlUserName" runat="server" /></p>
<p><asp:Literal ID="Version" runat="server" /></p>
</body>
</html>

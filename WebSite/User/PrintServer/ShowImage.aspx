<%@ Page Language="C#" Inherits="User_PrintServer_ShowImage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查看图片</title></head>
<body>
<p><asp:Label ID="LblSiteName" runat="server" /> - <asp:Label ID="LblUserName" runat="server" /></p>
<table><tr><td id="tdUp" runat="server"></td><td id="tdDown" runat="server"></td></tr></table>
</body>
</html>

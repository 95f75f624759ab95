<%@ Page Language="C#" Inherits="ManageSite_Guide_SiteSysGuide" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>系统设置</title><script type="text/javascript" src="/ManageSite/JS/Guide.js"></script></head>
<body>
<table style="width:100%;height:600px;"><tr>
<td style="width:200px;vertical-align:top;">
<p><span id="sitename" runat="server">系统设置</span></p>
<asp:Label ID="Label1" runat="server" />
</td>
<td><iframe name="site_right" src="/ManageSite/Main.aspx" style="width:100%;height:100%;border:0;"></iframe></td>
</tr></table>
</body>
</html>

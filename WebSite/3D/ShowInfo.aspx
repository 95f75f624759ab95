<%@ Page Language="C#" Inherits="_3D_ShowInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公司简介</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="Label2" runat="server" /></h3>
<p><asp:Label ID="Label1" runat="server" /></p>
<asp:Button ID="Button1" runat="server" Text="关闭" OnClick="Button1_Click" />
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="User_PrintServer_ShowPrint" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>预览图片</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="hfImg" runat="server" />
<p><asp:Label ID="Label1" runat="server" /></p>
<p><asp:Label ID="Label2" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存图片" OnClick="Button1_Click" /></p>
</form>
</body>
</html>

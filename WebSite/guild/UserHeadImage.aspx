<%@ Page Language="C#" Inherits="guild_UserHeadImage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>头像</title></head>
<body>
<form id="form1" runat="server">
<h1>头像</h1>
<p><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传" /></p>
</form>
</body>
</html>

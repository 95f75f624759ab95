<%@ Page Language="C#" Inherits="manage_Flex_span" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>页面预览</title></head>
<body>
<form id="form1" runat="server">
<asp:Image ID="Image1" runat="server" />
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_GHimg" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会图片</title></head>
<body>
<form id="form1" runat="server">
<h1>公会图片</h1>
<p><asp:Label ID="Label8" runat="server" /></p>
<p><asp:Label ID="Label9" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="上传标志" /></p>
<p><asp:FileUpload ID="FileUpload2" runat="server" /> <asp:Button ID="Button2" runat="server" Text="上传横幅" /></p>
<p>高度：<asp:TextBox ID="txtheight" runat="server" /></p>
<p>标题：<asp:TextBox ID="title" runat="server" /></p>
<p>宣言：<asp:TextBox ID="xuanyan" runat="server" /></p>
<p><asp:FileUpload ID="FileUpload3" runat="server" /> <asp:Button ID="Button3" runat="server" Text="上传" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="_3D_showPro" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>商品</title></head>
<body>
<h3><asp:Label ID="Proname" runat="server" /></h3>
<p><asp:Label ID="Clearimg" runat="server" /></p>
<p>Item No: <asp:Label ID="work" runat="server" /></p>
<p>Name: <asp:Label ID="Proname2" runat="server" /></p>
<p>Producer: <asp:Label ID="changjia" runat="server" /></p>
<p>Date: <asp:Label ID="chandi" runat="server" /></p>
<p>Price: <asp:Label ID="ShiPrice" runat="server" /></p>
<div><asp:Label ID="Procontent" runat="server" /></div>
</body>
</html>

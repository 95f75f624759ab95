<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameCate" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏分类</title></head>
<body>
<form id="form1" runat="server">
<h3><%= titleStr %></h3>
<p>分类名称：<asp:TextBox ID="txtGameCate" runat="server" /></p>
<p>颜色：<input type="text" id="txtGameColor" runat="server" /></p>
<p>排序：<asp:TextBox ID="txtOrder" runat="server" Text="0" /></p>
<p><asp:Button ID="btnAdd" runat="server" OnClick="btnAdd_Click" /></p>
</form>
</body>
</html>

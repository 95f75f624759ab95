<%@ Page Language="C#" Inherits="manage_Guild_AddGameClass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加游戏类别</title></head>
<body>
<form id="form1" runat="server">
<h1>添加游戏类别</h1>
<p>类别名：<asp:TextBox ID="txtGClassName" runat="server" /></p>
<p>组：<asp:DropDownList ID="txtGroupID" runat="server"><asp:ListItem Value="1">网络游戏</asp:ListItem><asp:ListItem Value="2">网页游戏</asp:ListItem><asp:ListItem Value="3">休闲游戏</asp:ListItem></asp:DropDownList></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_GHplacard" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公会公告</title></head>
<body>
<form id="form1" runat="server">
<h1>公会公告</h1>
<p><asp:Button ID="btnadd" runat="server" Text="发布公告" /></p>
<p><asp:TextBox ID="TextBox1" runat="server" /> <asp:Button ID="Button1" runat="server" Text="搜索" /></p>
<p><asp:Repeater ID="Repeater1" runat="server" /></p>
<asp:Panel ID="panelpage" runat="server">共 <asp:Label ID="Count" runat="server" /> 条，每页 <asp:Label ID="PageSize" runat="server" /> 条，第 <asp:Label ID="CurrentPage" runat="server" />/<asp:Label ID="PageCount" runat="server" /> 页 <asp:Label ID="FirstPage" runat="server" /> <asp:Label ID="RePage" runat="server" /> <asp:Label ID="NextPage" runat="server" /> <asp:Label ID="EndPage" runat="server" /></asp:Panel>
</form>
</body>
</html>

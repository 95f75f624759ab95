<%@ Page Language="C#" Inherits="guild_UserEmail" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>邮箱</title></head>
<body>
<form id="form1" runat="server">
<h1>邮箱</h1>
<asp:Panel ID="Panel1" runat="server">
<p>邮箱：<asp:TextBox ID="txtEmail" runat="server" /> <asp:Button ID="btnReng" runat="server" Text="提交" /></p>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<p>邮箱：<asp:Label ID="lblUserEmail" runat="server" /></p>
</asp:Panel>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_UserVortex" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>密码保护</title></head>
<body>
<form id="form1" runat="server">
<h1>密码保护</h1>
<p>用户：<asp:Label ID="lblUserName" runat="server" /></p>
<p>问题一：<asp:DropDownList ID="DropDownList1" runat="server" /> 答案：<asp:TextBox ID="txtAnswer1" runat="server" /></p>
<p>问题二：<asp:DropDownList ID="DropDownList2" runat="server" /> 答案：<asp:TextBox ID="txtAnswer2" runat="server" /></p>
<p>问题三：<asp:DropDownList ID="DropDownList3" runat="server" /> 答案：<asp:TextBox ID="txtAnswer3" runat="server" /></p>
<p>身份证：<asp:TextBox ID="txtusercard" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" /></p>
</form>
</body>
</html>

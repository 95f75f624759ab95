<%@ Page Language="C#" Inherits="guild_guildReg" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>注册公会</title></head>
<body>
<form id="form1" runat="server">
<h1>注册公会</h1>
<p>公会名：<asp:TextBox ID="txtGuildName" runat="server" /></p>
<p>游戏：<asp:DropDownList ID="txtguildgame" runat="server" /></p>
<p>QQ：<asp:TextBox ID="txtGuildQQ" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="注册" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_MyGuild" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的公会</title></head>
<body>
<form id="form1" runat="server">
<h1>我的公会</h1>
<p>用户：<asp:Label ID="lblUserName" runat="server" /></p>
<p>同会：<asp:Label ID="lblWithUserName" runat="server" /></p>
<p>今日签到：<asp:Label ID="lblNowSiqn" runat="server" /></p>
<p>总积分：<asp:Label ID="lblAllIntegral" runat="server" /></p>
<p>满积分：<asp:Label ID="lblfullIntegral" runat="server" /></p>
<p>在线：<asp:Label ID="lblfuallline" runat="server" /></p>
<p>游戏：<asp:Label ID="lblUserGame" runat="server" /></p>
<p><asp:Button ID="btnJoin" runat="server" Text="加入公会" /> <asp:Button ID="btnQd" runat="server" Text="签到" /></p>
<p>会长：<asp:Label ID="lblAdminUserName" runat="server" /></p>
<p>指挥官：<asp:Label ID="lblCDR" runat="server" /></p>
<p>声望：<asp:Label ID="lblGhUserFame" runat="server" /></p>
<p>成员：<asp:Label ID="lblGhUserName" runat="server" /></p>
<p>贡献：<asp:Label ID="lblProffer" runat="server" /></p>
<p>新成员：<asp:Label ID="lblNewUserName" runat="server" /></p>
</form>
</body>
</html>

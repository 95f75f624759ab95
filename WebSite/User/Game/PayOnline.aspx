<%@ Page Language="C#" Inherits="User_Game_PayOnline" %>
<!DOCTYPE html>
<html>
<head><title>确认支付</title></head>
<body>
<p>游戏：<asp:Label ID="gameName" runat="server" /></p>
<p>分区：<asp:Label ID="areaName" runat="server" /></p>
<p>游戏帐号：<asp:Label ID="GameNum" runat="server" /></p>
<p>支付平台：<asp:Label ID="LblPayPlatform" runat="server" /></p>
<p>订单号：<asp:Label ID="LblOid" runat="server" /></p>
<p>支付金额：<asp:Label ID="LblPayMoney" runat="server" /></p>
<asp:Label ID="LblHiddenValue" runat="server" />
</body>
</html>

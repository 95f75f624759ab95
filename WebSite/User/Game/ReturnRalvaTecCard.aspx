<%@ Page Language="C#" Inherits="User_Game_ReturnRalvaTecCard" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>支付结果</title></head>
<body>
<form id="form1" runat="server">
<p>支付平台：<asp:Label ID="LblPlat" runat="server" /></p>
<p>订单号：<asp:Label ID="LblPayNum" runat="server" /></p>
<p>支付金额：<asp:Label ID="LblMoney" runat="server" /></p>
<p>支付状态：<asp:Label ID="LblStatus" runat="server" /></p>
<asp:Literal ID="LitLink" runat="server" />
</form>
</body>
</html>

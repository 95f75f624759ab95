<%@ Page Language="C#" Inherits="User_Game_PayYeeCard" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>充值卡支付</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="pic" runat="server" />
<asp:Label ID="ReturnStart" runat="server" />
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="User_Shopfee_PaypalDefray" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>PayPal付款</title></head>
<body>
<p>订单号：<%= Server.HtmlEncode(OrderCodeno ?? "") %></p>
<form id="form1" runat="server">
<table>
<tr><th>货币</th><th>金额（含5%手续费）</th><th></th></tr>
<asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Repeater1_ItemCommand">
<ItemTemplate><tr><td><%# Eval("Money_code") %></td><td><%# Eval("money_sign") %><%# getbind(Eval("Is_flag").ToString(), Eval("Money_rate").ToString()) %></td>
<td><asp:Button ID="BtnPay" runat="server" Text="PayPal付款" CommandName='<%# Eval("id") %>' /></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="User_Shopfee_PayWindow" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单付款</title></head>
<body>
<form id="form1" runat="server">
<p>订单号：<asp:Label ID="Label1" runat="server" /> 状态：<asp:Label ID="Label6" runat="server" /></p>
<p>订单金额：<asp:Label ID="Label4" runat="server" /> 运费：<asp:Label ID="Label7" runat="server" /> <asp:Label ID="Label9" runat="server" /> 手续费：<asp:Label ID="Label5" runat="server" /></p>
<p>预存款支付：<asp:TextBox ID="TextBox1" runat="server" ReadOnly="true" /> <asp:Label ID="Label8" runat="server" /></p>
<p>应付金额：<asp:TextBox ID="TextBox2" runat="server" ReadOnly="true" /> <asp:Label ID="Label3" runat="server" /></p>
<p>付款方式：<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
<asp:ListItem Value="1">国内在线支付</asp:ListItem><asp:ListItem Value="2">国外在线支付</asp:ListItem><asp:ListItem Value="3">个人汇款</asp:ListItem></asp:RadioButtonList>
<asp:RadioButtonList ID="RadioButtonList2" runat="server" Visible="false"><asp:ListItem Value="1">英镑</asp:ListItem><asp:ListItem Value="2">PayPal</asp:ListItem></asp:RadioButtonList></p>
<p><asp:Button ID="Button3" runat="server" Text="付款" OnClick="Button3_Click" /></p>
</form>
</body>
</html>

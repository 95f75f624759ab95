<%@ Page Language="C#" Inherits="User_Shopfee_UserOrderinfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>填写订单</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="prodectid" runat="server" /><asp:HiddenField ID="projectjiage" runat="server" /><asp:HiddenField ID="projiect" runat="server" /><asp:HiddenField ID="jifen" runat="server" />
<p>收货人：<asp:TextBox ID="Receiver" runat="server" /></p>
<p>收货地址：<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
<asp:ListItem Value="addre2" /><asp:ListItem Value="addre1">新地址</asp:ListItem></asp:RadioButtonList>
<asp:TextBox ID="Jiedao" runat="server" /></p>
<p>电子邮件：<asp:TextBox ID="Email" runat="server" /> 电话：<asp:TextBox ID="Phone" runat="server" /> 邮编：<asp:TextBox ID="ZipCode" runat="server" /></p>
<p>送货方式：<asp:DropDownList ID="Delivery" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="提交订单" OnClick="Button1_Click" /> <asp:Label ID="Label1" runat="server" /></p>
</form>
</body>
</html>

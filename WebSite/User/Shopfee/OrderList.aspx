<%@ Page Language="C#" Inherits="Evretix.Website.User.Shopfee.OrderList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单管理</title></head>
<body>
<form id="form1" runat="server">
<p>订单类型：<asp:TextBox ID="quicksouch" runat="server" /> <input type="submit" value="快速查询" /></p>
<p><asp:DropDownList ID="souchtable" runat="server"><asp:ListItem Value="1">订单号</asp:ListItem><asp:ListItem Value="0">收货人</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="souchkey" runat="server" /> <asp:Button ID="souchok" runat="server" Text="查询" OnClick="souchok_Click" /></p>
<table>
<tr><th></th><th>订单号</th><th>收货人</th><th>下单时间</th><th>金额</th><th>确认</th><th>汇款</th><th>配送</th></tr>
<asp:Repeater ID="Orderlisttable" runat="server">
<ItemTemplate><tr><td><%# Getclickbotton(Eval("id").ToString()) %></td><td><%# getorderno(Eval("id").ToString()) %></td><td><%# Server.HtmlEncode(Eval("Reuser").ToString()) %></td>
<td><%# Eval("AddTime") %></td><td><%# formatcs(Eval("Ordersamount").ToString()) %></td><td><%# formatzt(Eval("OrderStatus").ToString(), "0") %></td>
<td><%# formatzt(Eval("Paymentstatus").ToString(), "1") %></td><td><%# formatzt(Eval("StateLogistics").ToString(), "2") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p>本页合计：<asp:Label ID="thisall" runat="server" /> 全部合计：<asp:Label ID="allall" runat="server" />
<asp:Button ID="Button1" runat="server" Text="删除选中的订单" OnClick="Button1_Click1" OnClientClick="return confirm('确定删除选中的订单吗？');" /></p>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，每页 <asp:Label ID="pagess" runat="server" /> 条
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /></p>
</form>
</body>
</html>

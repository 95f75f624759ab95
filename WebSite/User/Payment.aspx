<%@ Page Language="C#" Inherits="EvreTix.WebSite.User.Payment" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>未发送的充值订单</title></head>
<body>
<form id="form1" runat="server">
<p>分区：<asp:DropDownList ID="Area" runat="server" DataTextField="areaName" DataValueField="ID" />
支付方式：<asp:DropDownList ID="payPlat" runat="server" DataTextField="PayPlatName" DataValueField="PayPlatID" />
游戏帐号：<asp:TextBox ID="GameNum" runat="server" />
支付时间：<asp:TextBox ID="startDate" runat="server" /> 至 <asp:TextBox ID="endDate" runat="server" />
<asp:Button ID="search" runat="server" Text="查询" OnClick="search_Click" /></p>
<table>
<tr><th>订单号</th><th>游戏帐号</th><th>金额</th><th>点数</th><th>卡号</th><th>状态</th><th>支付时间</th></tr>
<asp:Repeater ID="gvCard" runat="server">
<ItemTemplate><tr><td><%# Eval("paymentNum") %></td><td><%# Server.HtmlEncode(Eval("GameUser").ToString()) %></td><td><%# Eval("Money") %></td><td><%# Eval("Points") %></td>
<td><%# GetCardNum(Server.HtmlEncode(Eval("CardNum").ToString())) %></td><td><%# GetResult(Eval("Status").ToString(), Eval("IsSend").ToString(), Eval("IsChange").ToString()) %></td><td><%# Eval("PayTime") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，每页 <asp:Label ID="pagess" runat="server" /> 条
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameBet" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜投注</title></head>
<body>
<form id="form1" runat="server">
<div style="border-top:4px solid <%= GameColor %>">
<p>会员：<%= UserName %></p>
<p>比赛时间：<asp:Label ID="MatchTime" runat="server" /></p>
<p><asp:Label ID="FirstTeam" runat="server" /> VS <asp:Label ID="SecondTeam" runat="server" /></p>
<p>玩法：<asp:Label ID="BetType" runat="server" /> 选择：<asp:Label ID="TeamCh" runat="server" /> 赔率：<asp:Label ID="TeamChReturn" runat="server" /></p>
<p>投注游戏币：<asp:DropDownList ID="BetMoney" runat="server" AutoPostBack="true" OnSelectedIndexChanged="BetMoney_SelectedIndexChanged" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="最大" OnClick="ImageButton1_Click" /></p>
<p>可赢：<asp:Label ID="MoneyReturn" runat="server" /></p>
<p><asp:ImageButton ID="ImageButton2" runat="server" AlternateText="投注" OnClick="ImageButton2_Click" /></p>
</div>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameMP" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏币</title></head>
<body>
<form id="form1" runat="server">
<h3>竞猜游戏币</h3>
<p>会员：<asp:Label ID="lblUserName" runat="server" /> 余额：<asp:Label ID="lblExp" runat="server" /></p>
<p><asp:RadioButtonList ID="rblExp" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1" Selected="True">添加游戏币</asp:ListItem><asp:ListItem Value="2">减游戏币</asp:ListItem></asp:RadioButtonList></p>
<p>数量：<asp:TextBox ID="TxtScore" runat="server" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="确定" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameConfig" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏配置</title></head>
<body>
<form id="form1" runat="server">
<h3>竞猜游戏配置</h3>
<p>游戏币上线：<asp:TextBox ID="MPup" runat="server" /></p>
<p>游戏币下线：<asp:TextBox ID="MPdown" runat="server" /></p>
<p>投注截止（比赛时间后分钟数）：<asp:TextBox ID="TimeSpan" runat="server" /></p>
<p><asp:Button ID="submit" runat="server" Text="保存" OnClick="submit_Click" /></p>
</form>
</body>
</html>

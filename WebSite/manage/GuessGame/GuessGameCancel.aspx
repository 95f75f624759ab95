<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameCancel" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>取消比赛</title></head>
<body>
<form id="form1" runat="server">
<h3>取消比赛 <span id="lbGameTeam" runat="server"></span></h3>
<p>取消说明：<asp:TextBox ID="txtCancel" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="取消比赛" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

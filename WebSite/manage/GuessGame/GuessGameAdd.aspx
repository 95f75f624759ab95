<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加竞猜比赛</title></head>
<body>
<form id="form1" runat="server">
<h3>添加竞猜比赛</h3>
<p>分类：<asp:DropDownList ID="matchType" runat="server" DataTextField="GuessCateName" DataValueField="ID" /></p>
<p>比赛时间：<asp:TextBox ID="txtGameTime" runat="server" /></p>
<p>主队：<asp:TextBox ID="txtFirstTeam" runat="server" /> 赔率：<asp:TextBox ID="txtFirstReturn" runat="server" /></p>
<p>客队：<asp:TextBox ID="txtSecondTeam" runat="server" /> 赔率：<asp:TextBox ID="txtSecondReturn" runat="server" /></p>
<p>让分：<asp:TextBox ID="txtConcedePoints" runat="server" /></p>
<p>大小分：<asp:TextBox ID="txtBSPoints" runat="server" /> 大分赔率：<asp:TextBox ID="txtBPReturn" runat="server" /> 小分赔率：<asp:TextBox ID="txtSPReturn" runat="server" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="添加" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

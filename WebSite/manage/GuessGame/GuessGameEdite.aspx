<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameEdite" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改赛事设置</title></head>
<body>
<form id="form1" runat="server">
<h3>修改赛事设置</h3>
<p>分类：<asp:DropDownList ID="matchType" runat="server" DataTextField="GuessCateName" DataValueField="ID" /></p>
<p>比赛时间：<asp:TextBox ID="txtGameTime" runat="server" /></p>
<p>主队：<asp:TextBox ID="txtFirstTeam" runat="server" /> 赔率：<asp:TextBox ID="txtFirstReturn" runat="server" ReadOnly="true" /></p>
<p>客队：<asp:TextBox ID="txtSecondTeam" runat="server" /> 赔率：<asp:TextBox ID="txtSecondReturn" runat="server" ReadOnly="true" /></p>
<p>让分：<asp:TextBox ID="txtConcedePoints" runat="server" ReadOnly="true" /></p>
<p>大小分：<asp:TextBox ID="txtBSPoints" runat="server" ReadOnly="true" /> 大分赔率：<asp:TextBox ID="txtBPReturn" runat="server" ReadOnly="true" /> 小分赔率：<asp:TextBox ID="txtSPReturn" runat="server" ReadOnly="true" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="修改" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

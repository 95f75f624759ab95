<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameResult" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>公布结果</title></head>
<body>
<form id="form1" runat="server">
<h3>公布比赛结果</h3>
<p>分类：<asp:TextBox ID="txtmatchType" runat="server" ReadOnly="true" /></p>
<p>比赛时间：<asp:TextBox ID="txtGameTime" runat="server" ReadOnly="true" /></p>
<p>投注截止：<asp:TextBox ID="txtOverTime" runat="server" ReadOnly="true" /></p>
<p>主队：<asp:TextBox ID="txtFirstTeam" runat="server" ReadOnly="true" /></p>
<p>主队赔率：<asp:TextBox ID="txtFirstReturn" runat="server" ReadOnly="true" /></p>
<p>客队：<asp:TextBox ID="txtSecondTeam" runat="server" ReadOnly="true" /></p>
<p>客队赔率：<asp:TextBox ID="txtSecondReturn" runat="server" ReadOnly="true" /></p>
<p>让分：<asp:TextBox ID="txtConcedePoints" runat="server" ReadOnly="true" /></p>
<p>大小分：<asp:TextBox ID="txtBSPoints" runat="server" ReadOnly="true" /></p>
<p>大分赔率：<asp:TextBox ID="txtBPReturn" runat="server" ReadOnly="true" /></p>
<p>小分赔率：<asp:TextBox ID="txtSPReturn" runat="server" ReadOnly="true" /></p>
<p>让分结果（主队净胜分）：<asp:TextBox ID="txtConResult" runat="server" /></p>
<p>大小结果（总分）：<asp:TextBox ID="txtBSResult" runat="server" /></p>
<p>比分：<asp:TextBox ID="txtScore" runat="server" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="公布结果" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

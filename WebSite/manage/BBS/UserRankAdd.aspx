<%@ Page Language="C#" Inherits="manage_BBS_UserRankAdd" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>用户等级</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lblText" runat="server" /></h3>
<p>所属角色：<asp:DropDownList ID="DropDownList1" runat="server" /></p>
<p>最少发帖数：<asp:TextBox ID="PostingCountMin" runat="server" /></p>
<p>等级名称：<asp:TextBox ID="RankName" runat="server" /></p>
<p><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /> <asp:Button ID="Button4" runat="server" Text="返回" OnClick="Button4_Click" /></p>
</form>
</body>
</html>

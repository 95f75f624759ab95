<%@ Page Language="C#" Inherits="manage_Guild_ViewVote" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查看投票</title></head>
<body>
<form id="form1" runat="server">
<h1>查看投票</h1>
<p>标题：<asp:Literal ID="LitName" runat="server" /></p>
<p>公会：<asp:Literal ID="LitGName" runat="server" /></p>
<p>公会ID：<asp:Literal ID="LitLid" runat="server" /></p>
<p>创建时间：<asp:Literal ID="LitCreateTime" runat="server" /></p>
<p>截止时间：<asp:Literal ID="LitExpiredTime" runat="server" /></p>
<p>选项：<asp:Literal ID="Litvoption" runat="server" /></p>
</form>
</body>
</html>

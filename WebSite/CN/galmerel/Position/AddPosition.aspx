<%@ Page Language="C#" Inherits="CN_galmerel_Position_AddPosition" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>职位</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<h3><asp:Label ID="txtTitle" runat="server" /></h3>
<p><asp:Label ID="Label1" runat="server" /></p>
<p>职位名称：<asp:TextBox ID="Jname" runat="server" /></p>
<p>招聘人数：<asp:TextBox ID="Jnum" runat="server" /></p>
<p>工作地点：<asp:TextBox ID="Jadd" runat="server" /></p>
<p>结束时间：<asp:TextBox ID="Jendtime" runat="server" /></p>
<p>职位说明：<asp:TextBox ID="Jinfo" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

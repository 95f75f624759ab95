<%@ Page Language="C#" Inherits="CN_galmerel_Content_JobInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>职位信息</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<h3><asp:Label ID="txtTitle" runat="server" Text="职位信息" /></h3>
<table>
<tr><td>职位名称：</td><td><%= Server.HtmlEncode(jname) %></td></tr>
<tr><td>招聘人数：</td><td><%= jnum %></td></tr>
<tr><td>工作地点：</td><td><%= Server.HtmlEncode(jadd) %></td></tr>
<tr id="Tr1" runat="server"><td>职位说明：</td><td><%= Server.HtmlEncode(jinfo) %></td></tr>
<tr><td>结束时间：</td><td><%= jendtime %></td></tr>
</table>
</form>
</body>
</html>

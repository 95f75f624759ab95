<%@ Page Language="C#" Inherits="CN_galmerel_Content_VoteResume_" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>投递简历</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="txtTitle" runat="server" Text="投递简历" /></h3>
<table>
<tr><td>职位名称：</td><td><%= Server.HtmlEncode(jname) %></td></tr>
<tr><td>招聘人数：</td><td><%= jnum %></td></tr>
<tr><td>工作地点：</td><td><%= Server.HtmlEncode(jadd) %></td></tr>
<tr id="Tr1" runat="server"><td>职位说明：</td><td><%= Server.HtmlEncode(jinfo) %></td></tr>
<tr><td>结束时间：</td><td><%= jendtime %></td></tr>
</table>
<asp:HiddenField ID="HiddenField1" runat="server" />
<p><asp:Label ID="Label1" runat="server" Text="选择要投递的视频简历：" /></p>
<asp:RadioButtonList ID="RadioButtonList1" runat="server" DataTextField="VidTitle" DataValueField="Vid" />
<p><asp:Button ID="Button1" runat="server" Text="投递" OnClick="Button1_Click" /></p>
</form>
</body>
</html>

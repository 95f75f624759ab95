<%@ Page Language="C#" Inherits="CN_galmerel_CompanyVideo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>企业视频管理</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<table>
<tr><th>视频标题</th><th>上传时间</th><th>操作</th></tr>
<asp:Repeater ID="gvVideo" runat="server"><ItemTemplate>
<tr><td><%# Server.HtmlEncode(Eval("VidTitle") + "") %></td><td><%# Eval("Uploadtime") %></td><td><a href="Content/ShowVideo.aspx?ID=<%# Eval("Vid") %>">查看</a> <a href="Content/AddVideo.aspx?ID=<%# Eval("Vid") %>">修改</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

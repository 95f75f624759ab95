<%@ Page Language="C#" Inherits="CN_galmerel_Content_GalmerelHouse" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频房间管理</title></head>
<body>
<form id="form1" runat="server">
<p><a href="VideoHouseVerify.aspx">待审核的申请</a></p>
<table>
<tr><th>房间名称</th><th>职位</th><th>人数上限</th><th>开通时间</th><th>操作</th></tr>
<asp:Repeater ID="gvCard" runat="server"><ItemTemplate>
<tr><td><%# Server.HtmlEncode(Eval("Rname") + "") %></td><td><%# Server.HtmlEncode(Getjobname(Eval("RJob") + "")) %></td><td><%# Eval("RMaxSize") %></td><td><%# Eval("Dredgetime") %></td>
<td><%# Getbotton(Eval("Rid") + "") %><a href="GalmerelHouse.aspx?menu=reok&amp;id=<%# Eval("Rid") %>">取消审核</a> <a href="GalmerelHouse.aspx?menu=del&amp;id=<%# Eval("Rid") %>">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_WAP_WapArticleManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP文章管理</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenNode" runat="server" />
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false" EmptyDataText="当前没有记录">
<Columns>
<asp:TemplateField><ItemTemplate><input type="checkbox" name="Item" value="<%# Eval("A_ID") %>" /></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="标题" DataField="title" />
<asp:TemplateField HeaderText="置顶"><ItemTemplate><%# getTopType(Eval("GOTOP")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="推荐"><ItemTemplate><%# getState(Eval("rate")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="时间" DataField="addTime" />
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="AddWapContent.aspx?menu=edit&aid=<%# Eval("A_ID") %>&nodeid=<%# Eval("Nodeid") %>">修改</a> <a href="WapArticleManage.aspx?menu=del&aid=<%# Eval("A_ID") %>&nodeid=<%# Eval("Nodeid") %>" onclick="return confirm('确实要删除吗？');">删除</a></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 <asp:DropDownList ID="DropDownList1" runat="server" /></p>
<asp:Button ID="Button3" runat="server" Text="批量删除" OnClick="Button3_Click1" />
</form>
<p><a href="AddWapContent.aspx?nodeid=<%= HttpUtility.UrlEncode(HiddenNode.Value) %>">添加文章</a></p>
</body>
</html>

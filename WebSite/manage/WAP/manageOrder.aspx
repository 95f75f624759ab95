<%@ Page Language="C#" Inherits="manage_WAP_manageOrder" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP版面管理</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenNode" runat="server" />
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false" EmptyDataText="当前没有记录">
<Columns>
<asp:TemplateField HeaderText="名称"><ItemTemplate><%# getTit(Eval("OMore")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="类型"><ItemTemplate><%# getUbbType(Eval("UbbType")) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="位置"><ItemTemplate><%# getPostion(Eval("Postion")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="排序" DataField="OrderID" />
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="WapOrder.aspx?menu=edit&oid=<%# Eval("O_ID") %>&nodeid=<%# Eval("MainNode") %>">修改</a> <a href="manageOrder.aspx?menu=del&oid=<%# Eval("O_ID") %>&nodeid=<%# Eval("MainNode") %>" onclick="return confirm('确实要删除吗？');">删除</a></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />条 <asp:DropDownList ID="DropDownList1" runat="server" /></p>
<asp:Button ID="Button3" runat="server" Text="批量删除" OnClick="Button3_Click1" />
</form>
<p><a href="WapOrder.aspx?nodeid=<%= HttpUtility.UrlEncode(HiddenNode.Value) %>">添加条目</a></p>
</body>
</html>

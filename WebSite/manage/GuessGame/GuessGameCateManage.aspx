<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameCateManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏分类管理</title></head>
<body>
<form id="form1" runat="server">
<h3>竞猜游戏分类管理</h3>
<p><a href="GuessGameCate.aspx">添加分类</a></p>
<asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:TemplateField HeaderText="ID"><ItemTemplate><%# Eval("ID") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="分类名称"><ItemTemplate><span style="color:<%# Eval("GuessCateColor") %>"><%# Eval("GuessCateName") %></span></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="排序"><ItemTemplate><%# Eval("OrderID") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><a href="GuessGameCate.aspx?cateID=<%# Eval("ID") %>">修改</a> <a href="GuessGameCateManage.aspx?del=<%# Eval("ID") %>" onclick="return confirm('确实要删除吗？');">删除</a></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条&nbsp; <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Flex_ClassManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>模板分类管理</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>选择</th><th>ID</th><th>分类名称</th><th>规格</th><th>所属产品</th><th>排序</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="Item" value="<%# Eval("cl_ID") %>" /></td><td><%# Eval("cl_ID") %></td><td><%# Eval("cl_Name") %></td><td><%# Eval("cl_GuiGe") %></td><td><%# GetPname(Eval("cl_PClass")) %></td><td><%# Eval("cl_Num") %></td>
<td><a href="Addclass.aspx?menu=edit&amp;id=<%# Eval("cl_ID") %>">修改</a> <a href="ClassManage.aspx?menu=del&amp;ID=<%# Eval("cl_ID") %>" onclick="return confirm('确定删除？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p><asp:Button ID="Button3" runat="server" Text="删除选定的分类" OnClick="Button3_Click" OnClientClick="return confirm('确定删除选定的分类？');" /> <a href="Addclass.aspx">添加分类</a></p>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>

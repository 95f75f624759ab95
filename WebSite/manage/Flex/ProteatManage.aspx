<%@ Page Language="C#" Inherits="manage_Flex_ProteatManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>产品管理</title></head>
<body>
<form id="form1" runat="server">
<table>
<tr><th>选择</th><th>ID</th><th>产品名称</th><th>产品类型</th><th>排序</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><input type="checkbox" name="Item" value="<%# Eval("p_ID") %>" /></td><td><%# Eval("p_ID") %></td><td><%# Eval("p_Name") %></td><td><%# Getclass(Eval("p_Type")) %></td><td><%# Eval("p_num") %></td>
<td><a href="AddProteat.aspx?menu=edit&amp;id=<%# Eval("p_ID") %>">修改</a> <a href="ProteatManage.aspx?menu=del&amp;ID=<%# Eval("p_ID") %>" onclick="return confirm('确定删除？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p><asp:Button ID="Button3" runat="server" Text="删除选定的产品" OnClick="Button3_Click" OnClientClick="return confirm('确定删除选定的产品？');" /> <a href="AddProteat.aspx">添加产品</a></p>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页</p>
</form>
</body>
</html>

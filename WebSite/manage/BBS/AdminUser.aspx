<%@ Page Language="C#" Inherits="manage_BBS_AdminUser" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>论坛用户管理</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="Egv" runat="server" AutoGenerateColumns="False" OnRowCommand="Egv_RowCommand">
<Columns>
<asp:BoundField DataField="UserID" HeaderText="ID" />
<asp:BoundField DataField="UserName" HeaderText="用户名" />
<asp:BoundField DataField="UserTitle" HeaderText="头衔" />
<asp:BoundField DataField="UserRegisterTime" HeaderText="注册时间" />
<asp:TemplateField HeaderText="操作">
<ItemTemplate>
<asp:LinkButton ID="LnkSel" runat="server" CommandName="SelAdmin" CommandArgument='<%# Eval("UserID") %>'>查看</asp:LinkButton>
<asp:LinkButton ID="LnkModify" runat="server" CommandName="ModifyAdmin" CommandArgument='<%# Eval("UserID") %>'>修改</asp:LinkButton>
<asp:LinkButton ID="LnkDelete" runat="server" CommandName="DeleteAdmin" CommandArgument='<%# Eval("UserID") %>' OnClientClick="return confirm('确定删除？');">删除</asp:LinkButton>
</ItemTemplate>
</asp:TemplateField>
</Columns>
</asp:GridView>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="User_UserFriend_FriendGroup" %>
<%@ Register Src="~/User/UserShop/WebUserControlTop.ascx" TagPrefix="uc1" TagName="WebUserControlTop" %>
<%@ Register Src="~/User/UserShop/WebUserControlTop2.ascx" TagPrefix="uc1" TagName="WebUserControlTop2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>好友分组</title></head>
<body>
<form id="form1" runat="server">
<uc1:WebUserControlTop2 ID="WebUserControlTop2" runat="server" />
<uc1:WebUserControlTop ID="WebUserControlTop1" runat="server" />
<p><asp:Label ID="LblSiteName" runat="server" /> - <asp:Label ID="LblUserName" runat="server" /> <a href="FriendGroupAdd.aspx">添加分组</a></p>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ID">
<Columns>
<asp:BoundField DataField="GroupName" HeaderText="分组名" />
<asp:TemplateField HeaderText="操作"><ItemTemplate><asp:LinkButton ID="LinkButton1" runat="server" CommandName='<%# Eval("ID") %>' OnClick="LinkButton1_Click">修改</asp:LinkButton>
<asp:LinkButton ID="LinkButton2" runat="server" OnClick="LinkButton2_Click">删除</asp:LinkButton></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共<asp:Label ID="Allnum" runat="server" />个
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />个
<asp:DropDownList ID="DropDownList1" runat="server" /></p>
</form>
</body>
</html>

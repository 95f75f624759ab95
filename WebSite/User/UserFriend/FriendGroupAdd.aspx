<%@ Page Language="C#" Inherits="User_UserFriend_FriendGroupAdd" %>
<%@ Register Src="~/User/UserShop/WebUserControlTop.ascx" TagPrefix="uc1" TagName="WebUserControlTop" %>
<%@ Register Src="~/User/UserShop/WebUserControlTop2.ascx" TagPrefix="uc1" TagName="WebUserControlTop2" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>好友分组</title></head>
<body>
<form id="form1" runat="server">
<uc1:WebUserControlTop2 ID="WebUserControlTop2" runat="server" />
<uc1:WebUserControlTop ID="WebUserControlTop1" runat="server" />
<p><asp:Label ID="LblSiteName" runat="server" /> - <asp:Label ID="LblUserName" runat="server" /></p>
<p>分组名：<asp:TextBox ID="Nametxt" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Nametxt" ErrorMessage="请输入分组名" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

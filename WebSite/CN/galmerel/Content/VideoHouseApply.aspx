<%@ Page Language="C#" Inherits="CN_galmerel_Content_VideoHouseApply" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>申请视频房间</title></head>
<body>
<h3><%= navi %>：<asp:Label ID="Label1" runat="server" /></h3>
<form id="form1" runat="server">
<p>房间名称：<asp:TextBox ID="txtHouseName" runat="server" /> <asp:RequiredFieldValidator ID="RFHouseName" runat="server" ControlToValidate="txtHouseName" ErrorMessage="请填写房间名称" /></p>
<p>招聘职位：<asp:DropDownList ID="Position" runat="server" /></p>
<p>房间人数：<asp:DropDownList ID="dlHousePersonNum" runat="server">
<asp:ListItem Value="5">1-5人</asp:ListItem>
<asp:ListItem Value="10">6-10人</asp:ListItem>
<asp:ListItem Value="30">11-30人</asp:ListItem>
</asp:DropDownList></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="申请" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="User_PrintServer_ImageList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>我的图片</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> - <asp:Label ID="LblUserName" runat="server" /></p>
<asp:DataList ID="dlPic" runat="server" RepeatColumns="4">
<ItemTemplate><a href="ShowImage.aspx?PID=<%# Eval("P_ID") %>">图片<%# Eval("P_ID") %></a> <%# Eval("P_AddTime") %></ItemTemplate>
</asp:DataList>
<p>共<asp:Label ID="Allnum" runat="server" />张
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 每页<asp:Label ID="pagess" runat="server" />张
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" EnableViewState="false" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_playgame_ShowPayList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>结算记录</title></head>
<body>
<form id="form1" runat="server">
<p>结算时间：<asp:TextBox ID="txtStartTime" runat="server" /> 至 <asp:TextBox ID="txtEndTime" runat="server" />
<asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
<asp:GridView ID="gvPayList" runat="server" />
<p>共 <asp:Label ID="Allnum" runat="server" /> 条
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，每页 <asp:Label ID="pagess" runat="server" /> 条
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="_3D_ShowBg" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改场景</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenShopid" runat="server" />
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate><p><a href='ShowBgReceive.aspx?shopid=<%# HttpUtility.UrlEncode(HiddenShopid.Value) %>&scen=<%# Eval("DSceneid") %>' target="bg"><img src='<%# Eval("DSceneBG") %>' width="120" height="80" alt="" /> <%# Eval("DSceneName") %></a></p></ItemTemplate>
</asp:Repeater>
<iframe name="bg" width="300" height="60"></iframe>
<asp:Button ID="Button1" runat="server" Text="确定" OnClick="Button1_Click" />
</form>
</body>
</html>

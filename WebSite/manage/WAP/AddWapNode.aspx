<%@ Page Language="C#" Inherits="manage_WAP_AddWapNode" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>WAP节点</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenNodeid" runat="server" />
<asp:HiddenField ID="HiddenMenu" runat="server" />
<asp:HiddenField ID="HiddenPNodeid" runat="server" />
<table>
<tr><td>节点名称：</td><td><asp:TextBox ID="tx_nodename" runat="server" /></td></tr>
<tr><td>节点说明：</td><td><asp:TextBox ID="tx_info" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>浏览权限：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" Selected="True">所有人</asp:ListItem><asp:ListItem Value="2">会员</asp:ListItem><asp:ListItem Value="3">付费</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>金币：</td><td><asp:TextBox ID="tx_Points" runat="server" Text="0" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</form>
</body>
</html>

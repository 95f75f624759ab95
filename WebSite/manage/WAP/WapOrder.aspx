<%@ Page Language="C#" Inherits="manage_WAP_WapOrder" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>WAP版面条目</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenNodeid" runat="server" />
<asp:HiddenField ID="HiddenMenu" runat="server" />
<asp:HiddenField ID="Hiddenoid" runat="server" />
<table>
<tr><td>类型：</td><td><asp:RadioButtonList ID="RadioButtonList3" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList3_SelectedIndexChanged">
<asp:ListItem Value="1" Selected="True">栏目</asp:ListItem><asp:ListItem Value="2">UBB标签</asp:ListItem><asp:ListItem Value="3">WML标签</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr id="sw" runat="server"><td id="Td1" runat="server">栏目：</td><td><asp:DropDownList ID="DropDownList1" runat="server" /></td></tr>
<tr><td>位置：</td><td><asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" Selected="True">顶部</asp:ListItem><asp:ListItem Value="2">中部</asp:ListItem><asp:ListItem Value="3">底部</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>名称：</td><td><asp:TextBox ID="TextBox3" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox3" ErrorMessage="请填写名称" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" Text="前缀" />：</td><td><asp:TextBox ID="tx_info" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>换行：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" Selected="True">是</asp:ListItem><asp:ListItem Value="0">否</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>排序：</td><td><asp:TextBox ID="TextBox2" runat="server" Text="0" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</form>
</body>
</html>

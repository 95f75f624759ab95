<%@ Page Language="C#" Inherits="manage_WAP_AddWapContent" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WAP文章</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenNodeid" runat="server" />
<asp:HiddenField ID="HiddenMenu" runat="server" />
<asp:HiddenField ID="Hiddenoid" runat="server" />
<table>
<tr><td>标题：</td><td><asp:TextBox ID="TextBox5" runat="server" /></td></tr>
<tr><td>作者：</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
<tr><td>来源：</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
<tr><td>关键字：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
<tr><td>阅读权限：</td><td><asp:RadioButtonList ID="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" Selected="True">所有人</asp:ListItem><asp:ListItem Value="2">会员</asp:ListItem><asp:ListItem Value="3">付费</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>金币：</td><td><asp:TextBox ID="tx_Points" runat="server" Text="0" /></td></tr>
<tr><td>置顶：</td><td><asp:CheckBox ID="CheckBox1" runat="server" /></td></tr>
<tr><td>推荐：</td><td><asp:RadioButtonList ID="RadioButtonList2" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1" Selected="True">普通</asp:ListItem><asp:ListItem Value="2">推荐</asp:ListItem><asp:ListItem Value="3">精品</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>内容：</td><td><asp:TextBox ID="tx_info" runat="server" TextMode="MultiLine" Rows="10" Columns="60" />
<a href="#" onclick="window.open('WapFileUp.aspx?CID=tx_info&ftype=1', 'WapFileUp', 'width=420,height=160'); return false;">上传图片</a></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</form>
</body>
</html>

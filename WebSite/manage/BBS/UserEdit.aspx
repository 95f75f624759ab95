<%@ Page Language="C#" Inherits="manage_BBS_UserEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>论坛用户资料</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="lbltext" runat="server" /></h3>
<table>
<tr><td>用户名：</td><td><asp:Label ID="lblName" runat="server" /></td></tr>
<tr><td>所属角色：</td><td><asp:DropDownList ID="DropUser" runat="server" /></td></tr>
<tr><td>帐号状态：</td><td><asp:DropDownList ID="DropState" runat="server"><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">锁定</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>头衔：</td><td><asp:TextBox ID="UserTitle" runat="server" /></td></tr>
<tr><td>声望等级：</td><td><asp:DropDownList ID="DropDengji" runat="server"><asp:ListItem Value="0">一般</asp:ListItem><asp:ListItem Value="1">良好</asp:ListItem><asp:ListItem Value="2">优秀</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>活跃天数：</td><td><asp:TextBox ID="UserActivityDay" runat="server" /></td></tr>
<tr><td>金钱：</td><td><asp:TextBox ID="UserMoney" runat="server" /></td></tr>
<tr><td>伴侣：</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
<tr><td>经验：</td><td><asp:TextBox ID="txtjingyan" runat="server" /></td></tr>
<tr><td>头像：</td><td><asp:TextBox ID="txtimage" runat="server" /></td></tr>
<tr><td>注册时间：</td><td><asp:Label ID="lblbeginTime" runat="server" /></td></tr>
<tr><td>注册IP：</td><td><asp:Label ID="lblBeginIP" runat="server" /></td></tr>
<tr><td>最后活动时间：</td><td><asp:Label ID="lblhuoTime" runat="server" /></td></tr>
<tr><td>最后活动IP：</td><td><asp:Label ID="lblhuoIP" runat="server" /></td></tr>
<tr><td>真实姓名：</td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
<tr><td>性别：</td><td><asp:DropDownList ID="DropSex" runat="server"><asp:ListItem Value="0">保密</asp:ListItem><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="2">女</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>生日：</td><td><asp:TextBox ID="birthday" runat="server" /></td></tr>
<tr><td>地址：</td><td><asp:TextBox ID="Address" runat="server" /></td></tr>
<tr><td>职业：</td><td><asp:TextBox ID="Occupation" runat="server" /></td></tr>
<tr><td>兴趣：</td><td><asp:TextBox ID="Interests" runat="server" /></td></tr>
<tr><td>Email：</td><td><asp:TextBox ID="UserEmail" runat="server" /></td></tr>
<tr><td>主页：</td><td><asp:TextBox ID="txtzhuye" runat="server" /></td></tr>
<tr><td>博客：</td><td><asp:TextBox ID="txtblog" runat="server" /></td></tr>
<tr><td>相册：</td><td><asp:TextBox ID="txtxiangce" runat="server" /></td></tr>
<tr><td>QQ：</td><td><asp:TextBox ID="QQ" runat="server" /></td></tr>
<tr><td>ICQ：</td><td><asp:TextBox ID="ICQ" runat="server" /></td></tr>
<tr><td>AIM：</td><td><asp:TextBox ID="AIM" runat="server" /></td></tr>
<tr><td>MSN：</td><td><asp:TextBox ID="MSN" runat="server" /></td></tr>
<tr><td>Yahoo：</td><td><asp:TextBox ID="Yahoo" runat="server" /></td></tr>
<tr><td>Skype：</td><td><asp:TextBox ID="Skype" runat="server" /></td></tr>
<tr><td>签名：</td><td><asp:TextBox ID="TextBox3" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>简介：</td><td><asp:TextBox ID="TextBox4" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>备注：</td><td><asp:TextBox ID="TextBox5" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<p><asp:Button ID="Button3" runat="server" Text="保存修改" OnClick="Button3_Click" /> <a href="AdminUser.aspx">返回</a></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="guild_UserInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>个人资料</title></head>
<body>
<form id="form1" runat="server">
<h1>个人资料</h1>
<p>昵称：<asp:TextBox ID="txtnickname" runat="server" /></p>
<p>姓名：<asp:TextBox ID="txtuserrealname" runat="server" /></p>
<p>性别：<asp:RadioButtonList ID="radiosex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList></p>
<p>生日：<asp:TextBox ID="txtbirthday" runat="server" /></p>
<p>电话：<asp:TextBox ID="txttelephone" runat="server" /></p>
<p>手机：<asp:TextBox ID="txtPhone" runat="server" /></p>
<p>地址：<asp:TextBox ID="txtAddress" runat="server" /></p>
<p>邮编：<asp:TextBox ID="txtcode" runat="server" /></p>
<p>QQ：<asp:TextBox ID="txtQQ" runat="server" /></p>
<p>主页：<asp:TextBox ID="txtWeb" runat="server" /></p>
<p>职业：<select id="jop" runat="server"></select></p>
<p>学历：<select id="xueli" runat="server"></select></p>
<p>学校：<asp:TextBox ID="txtschool" runat="server" /></p>
<p>婚姻：<select id="marriage" runat="server"></select></p>
<p>身高：<asp:TextBox ID="txtHeight" runat="server" /></p>
<p>体重：<asp:TextBox ID="txtweight" runat="server" /></p>
<p>体型：<select id="somatotype" runat="server"></select></p>
<p>血型：<select id="xuexing" runat="server"></select></p>
<p>签名：<asp:TextBox ID="txtusersign" runat="server" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" /></p>
</form>
</body>
</html>

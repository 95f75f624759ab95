<%@ Page Language="C#" Inherits="_3D_EditDUser" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改展会用户</title>
<script type="text/javascript">function checkChinese() { return true; }</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:HiddenField ID="HiddenDuserid" runat="server" />
<asp:HiddenField ID="HiddenMenu" runat="server" />
<p>用户名：<asp:TextBox ID="UserName" runat="server" /></p>
<p>密码：<asp:TextBox ID="UserPwd" runat="server" TextMode="Password" /></p>
<p>提示问题：<asp:TextBox ID="Question" runat="server" /> 答案：<asp:TextBox ID="Answer" runat="server" /></p>
<p>性别：<asp:RadioButtonList ID="Usersex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="0">女</asp:ListItem></asp:RadioButtonList></p>
<p>用户类型：<asp:DropDownList ID="Dutype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Dutype_SelectedIndexChanged"><asp:ListItem Value="0">买家</asp:ListItem><asp:ListItem Value="1">参展商</asp:ListItem></asp:DropDownList></p>
<div id="tw" runat="server">展位：<asp:DropDownList ID="DropDownList1" runat="server" /></div>
<div id="cj" runat="server">场景：<asp:DropDownList ID="DropDownList2" runat="server" /></div>
<div id="selectlogo" runat="server">LOGO：<asp:TextBox ID="txtDboothLogo" runat="server" /></div>
<p>企业名称：<asp:TextBox ID="Dcorp" runat="server" /></p>
<p>通信地址：<asp:TextBox ID="Daddress" runat="server" /></p>
<p>Email：<asp:TextBox ID="DEmail" runat="server" /></p>
<p>有效期：<asp:TextBox ID="Dexpiry" runat="server" /></p>
<p>传真：<asp:TextBox ID="Dfax" runat="server" /></p>
<p>职业：<asp:TextBox ID="Dmetier" runat="server" /></p>
<p>手机：<asp:TextBox ID="Dmobile" runat="server" /></p>
<p>电话：<asp:TextBox ID="Dphone" runat="server" /></p>
<p>商品数：<asp:TextBox ID="Dupicnum" runat="server" /></p>
<p>简介：<asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回" OnClick="Button2_Click" />
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>

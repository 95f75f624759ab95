<%@ Page Language="C#" Inherits="manage_Guild_AddGh" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加公会</title></head>
<body>
<form id="form1" runat="server">
<h1>添加公会</h1>
<p>公会名：<asp:TextBox ID="txtGname" runat="server" /></p>
<p>游戏类别：<asp:TextBox ID="txtGameClass" runat="server" /></p>
<p>创建人ID：<asp:TextBox ID="txtGCreateUserID" runat="server" /></p>
<p>等级：<asp:TextBox ID="txtGlevel" runat="server" /></p>
<p>标志：<asp:TextBox ID="txtGLogo" runat="server" /></p>
<p>横幅：<asp:TextBox ID="txtGbanner" runat="server" /></p>
<p>邮箱：<asp:TextBox ID="txtGmail" runat="server" /></p>
<p>资金：<asp:TextBox ID="txtGmoney" runat="server" /></p>
<p>人数上限：<asp:TextBox ID="txtRegUserNum" runat="server" /></p>
<p>风格：<asp:TextBox ID="txtSkins" runat="server" /></p>
<p>模板：<asp:TextBox ID="PubTemplate" runat="server" /></p>
<p>形象：<asp:TextBox ID="txtVisualize" runat="server" /></p>
<p>集团：<asp:TextBox ID="txtBloc" runat="server" /></p>
<p>家族名：<asp:TextBox ID="txtFamilyName" runat="server" /></p>
<p>贡献：<asp:TextBox ID="txtDevote" runat="server" /></p>
<p><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></p>
</form>
</body>
</html>

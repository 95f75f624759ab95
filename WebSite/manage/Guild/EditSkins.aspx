<%@ Page Language="C#" Inherits="manage_Guild_EditSkins" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改风格</title></head>
<body>
<form id="form1" runat="server">
<h1>修改风格</h1>
<p>风格名：<asp:TextBox ID="txtSname" runat="server" /></p>
<p>游戏类别：<asp:TextBox ID="txtType" runat="server" /></p>
<p>内容：<asp:TextBox ID="txtCount" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="btnEdit" runat="server" Text="保存" OnClick="btnEdit_Click" /></p>
</form>
</body>
</html>

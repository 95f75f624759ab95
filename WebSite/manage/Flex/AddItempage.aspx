<%@ Page Language="C#" Inherits="manage_Flex_AddItempage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>像册页面</title></head>
<body>
<form id="form1" runat="server">
<p>模板：<asp:DropDownList ID="U_Tid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="U_Tid_SelectedIndexChanged" /></p>
<p>分类：<asp:DropDownList ID="U_Class" runat="server" /></p>
<p>产品：<asp:DropDownList ID="U_PClass" runat="server" OnSelectedIndexChanged="U_PClass_SelectedIndexChanged" /></p>
<p>页码：<asp:TextBox ID="U_Pagenum" runat="server" /></p>
<p>分页默认图片：<asp:TextBox ID="U_PageUrl" runat="server" /> <asp:TextBox ID="U_PageUrl2" runat="server" /></p>
<p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /> <a href="FlexTemplate.aspx">返回模板管理</a></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Flex_Addclass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>像册模板分类</title></head>
<body>
<form id="form1" runat="server">
<h3><asp:Label ID="LblTitle" runat="server" Text="添加像册模板分类" /></h3>
<p>分类名称：<asp:TextBox ID="classname" runat="server" /></p>
<p>排序：<asp:TextBox ID="classnum" runat="server" Text="0" /></p>
<p>规格：宽<asp:TextBox ID="G1" runat="server" /> × 高<asp:TextBox ID="G2" runat="server" /></p>
<p>所属产品：<asp:DropDownList ID="cl_PClass" runat="server" /></p>
<p>排版：<asp:DropDownList ID="paiban" runat="server"><asp:ListItem Value="0">横版</asp:ListItem><asp:ListItem Value="1">竖版</asp:ListItem></asp:DropDownList></p>
<asp:HiddenField ID="cl_Class" runat="server" />
<p><asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click" /> <a href="ClassManage.aspx">返回分类管理</a></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="ManageSite_Config_AddSite" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title><%= type %>频道</title></head>
<body>
<form id="form1" runat="server">
<h3><%= type %>频道</h3>
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View1" runat="server">
<asp:RadioButtonList ID="RadioButtonList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
  <asp:ListItem Value="1" Selected="True">使用频道模板</asp:ListItem>
  <asp:ListItem Value="0">不使用模板</asp:ListItem>
</asp:RadioButtonList>
<table id="tableFile" runat="server">
<tr><td>
<asp:Repeater ID="repFile" runat="server">
<ItemTemplate><p><input type="radio" name="selectRad" value="<%# Container.ItemIndex %>" /> <%# Eval("name") %> <%# Eval("type").ToString() == "1" ? "文件夹" : "文件" %> <%# GetSize(Eval("size").ToString()) %></p></ItemTemplate>
</asp:Repeater>
</td></tr>
</table>
<p><asp:Button ID="btnNext1" runat="server" Text="下一步" OnClick="btnNext1_Click" /></p>
</asp:View>
<asp:View ID="View2" runat="server">
<p>上级频道：<asp:DropDownList ID="ddlSite" runat="server" DataTextField="NodeName" DataValueField="NodeID" /></p>
<p>频道名称：<asp:TextBox ID="txtSite" runat="server" /></p>
<p>存放文件夹：<asp:TextBox ID="txtFileName" runat="server" AutoPostBack="true" OnTextChanged="txtFileName_TextChanged" /> <asp:Label ID="Label1" runat="server" /></p>
<asp:RadioButtonList ID="rblType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblType_SelectedIndexChanged">
  <asp:ListItem Value="0" Selected="True">由我管理</asp:ListItem>
  <asp:ListItem Value="1">新建频道管理员</asp:ListItem>
  <asp:ListItem Value="2">选择频道管理员</asp:ListItem>
</asp:RadioButtonList>
<div id="addAdmin" runat="server">
<p>管理员名：<asp:TextBox ID="txtName" runat="server" /></p>
<p>密　　码：<asp:TextBox ID="txtPwd" runat="server" TextMode="Password" /></p>
</div>
<div id="ChooseAdmin" runat="server"><p>频道管理员：<asp:DropDownList ID="ddlAdminList" runat="server" /></p></div>
<p><asp:Button ID="btnNext2" runat="server" Text="添 加" OnClick="btnNext2_Click" /></p>
</asp:View>
</asp:MultiView>
</form>
</body>
</html>

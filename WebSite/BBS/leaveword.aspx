<%@ Page Language="C#" Inherits="BBS_leaveword" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>留言本</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Repeater ID="Repeater1" runat="server"><ItemTemplate><%# Container.DataItem %> </ItemTemplate></asp:Repeater></p>
<p><asp:Literal ID="LitCate" runat="server" /></p>
<p>ID：<asp:TextBox ID="txtID" runat="server" /> 标题：<asp:TextBox ID="txtName" runat="server" /> <asp:Button ID="Button1" runat="server" Text="搜索" CausesValidation="False" OnClick="Button1_Click" /></p>
<asp:GridView ID="Gdv" runat="server" AutoGenerateColumns="False" OnPageIndexChanging="Egv_PageIndexChanging">
<Columns>
<asp:BoundField DataField="GID" HeaderText="ID" />
<asp:TemplateField HeaderText="标题"><ItemTemplate><a href="GuestShow.aspx?GID=<%# Eval("GID") %>"><%# Server.HtmlEncode(Eval("Title").ToString()) %></a></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="分类"><ItemTemplate><%# GetCate(Eval("CateID").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="GDate" HeaderText="时间" />
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />条/页
转到 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="True" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
<h3>发表留言</h3>
<p>分类：<span id="UCate" runat="server"><asp:DropDownList ID="DDLCate" runat="server" /></span><span id="TCateName" runat="server"><asp:Label ID="LblCateName" runat="server" /></span></p>
<p>标题：<asp:TextBox ID="TxtTTitle" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="TxtTTitle" ErrorMessage="标题不能为空" /></p>
<p>内容：<textarea id="TContentEditor" rows="6" cols="60" onchange="document.getElementById('TxtTContent').value=this.value"></textarea></p>
<asp:HiddenField ID="TxtTContent" runat="server" />
<asp:HiddenField ID="HdnCateID" runat="server" />
<p><asp:Button ID="EBtnSubmit" runat="server" Text="发表留言" OnClick="EBtnSubmit_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="ManageSite_File_SelectPigeonhole" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>归档数据查询</title></head>
<body>
<form id="form1" runat="server">
<p>添加时间：<asp:TextBox ID="txtStateTime" runat="server" /> 至 <asp:TextBox ID="txtEndTime" runat="server" />
<asp:DropDownList ID="txtbyfilde" runat="server" /> <asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button4" runat="server" Text="查询" OnClick="Button4_Click" /></p>
<asp:GridView ID="Egv" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="GeneralID" HeaderText="ID" />
<asp:TemplateField HeaderText="标题"><ItemTemplate><%# GetPic(Eval("ModelID")) %><%# GetTitle(Eval("GeneralID").ToString(), Eval("NodeID").ToString(), Eval("Title").ToString(), Eval("ModelID").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Inputer" HeaderText="录入者" />
<asp:BoundField DataField="Hits" HeaderText="点击数" />
<asp:TemplateField HeaderText="推荐"><ItemTemplate><%# GetElite(Eval("EliteLevel").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="状态"><ItemTemplate><%# GetStatus(Eval("Status").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="已生成"><ItemTemplate><%# GetCteate(Eval("IsCreate").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="操作"><ItemTemplate><%# GetTitles(Eval("GeneralID").ToString(), Eval("ModelID").ToString()) %></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />
每页 <asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" Width="30" /> 条
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtPage" Type="Integer" MinimumValue="1" MaximumValue="10000" ErrorMessage="请输入1以上的整数" />
转到第 <asp:DropDownList ID="DropDownList3" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList3_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

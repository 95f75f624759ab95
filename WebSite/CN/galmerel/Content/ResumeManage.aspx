<%@ Page Language="C#" Inherits="CN_galmerel_Content_ResumeManage" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>应聘简历管理</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<p><a href="ResumeManage.aspx?id=0">收到的简历</a> | <a href="ResumeManage.aspx?id=1">已邀请面试</a></p>
<asp:GridView ID="gvJob" runat="server" AutoGenerateColumns="false" DataKeyNames="Mid">
<Columns>
<asp:TemplateField HeaderText="应聘人"><ItemTemplate><%# GetUname(Eval("UserID") + "", Eval("JobID") + "") %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="职位"><ItemTemplate><%# Server.HtmlEncode(GetJob(Eval("JobID") + "")) %></ItemTemplate></asp:TemplateField>
<asp:BoundField HeaderText="时间" DataField="Mtime" />
<asp:TemplateField HeaderText="操作"><ItemTemplate>
<asp:LinkButton ID="LinkButton1" runat="server" Text="邀请面试" OnClick="LinkButton1_Click" Visible='<%# GetE(Eval("UserID") + "", Eval("JobID") + "") %>' />
<asp:LinkButton ID="LinkButton2" runat="server" Text="删除" OnClick="LinkButton2_Click" Visible='<%# GetE(Eval("UserID") + "", Eval("JobID") + "") %>' />
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<p>共 <asp:Label ID="Allnum" runat="server" /> 条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页 <asp:Label ID="pagess" runat="server" /> 条/页
转到第 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /> 页</p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="_3D_ShowNote" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>留言</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="Cadduser" HeaderText="From" />
<asp:TemplateField HeaderText="To"><ItemTemplate><%# HttpUtility.HtmlEncode(getusername(Eval("Ctouid").ToString())) %></ItemTemplate></asp:TemplateField>
<asp:TemplateField HeaderText="Message"><ItemTemplate><%# HttpUtility.UrlDecode(Eval("Ccontent").ToString()) %></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="Caddtime" HeaderText="Time" />
</Columns>
</asp:GridView>
</form>
</body>
</html>

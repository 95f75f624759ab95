<%@ Page Language="C#" Inherits="BBS_GuestShow" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>查看留言</title></head>
<body>
<form id="form1" runat="server">
<p><a href="Default.aspx">返回留言本</a></p>
<asp:Repeater ID="Repeater1" runat="server">
<ItemTemplate>
<div><h4><%# Server.HtmlEncode(Eval("Title").ToString()) %></h4>
<p><%# Server.HtmlEncode(Eval("TContent").ToString()) %></p>
<p><%# GetUserName(Eval("UserID").ToString()) %> <%# Eval("GDate") %></p></div>
</ItemTemplate>
</asp:Repeater>
<div id="Pager1" runat="server"></div>
<h3>发表回复</h3>
<p><textarea id="ContentsEditor" rows="6" cols="60" onchange="document.getElementById('TxtContents').value=this.value"></textarea></p>
<asp:HiddenField ID="TxtContents" runat="server" />
<asp:HiddenField ID="HdnCateID" runat="server" />
<asp:HiddenField ID="HdnGID" runat="server" />
<asp:ValidationSummary ID="ValidationSummary1" runat="server" />
<p><asp:Button ID="Button1" runat="server" Text="回复" OnClick="Button1_Click" /></p>
</form>
</body>
</html>

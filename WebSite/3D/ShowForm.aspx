<%@ Page Language="C#" Inherits="_3D_ShowForm" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>展位</title>
<script type="text/javascript">
function showwin(q) { window.open('3DUserAddPro.aspx?' + q); }
function showInfo(q) { window.open('ShowInfo.aspx?' + q); }
function showedit(q) { window.open('EditDUser.aspx?' + q); }
function ShowBgedit(q) { window.open('ShowBG.aspx?' + q); }
function showsend(q) { window.open('ShowNote.aspx?' + q); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="Hiddenshopid" runat="server" />
<asp:HiddenField ID="HiddenUserName" runat="server" />
<h2><asp:Label ID="Label7" runat="server" /></h2>
<p><asp:Label ID="Label6" runat="server" /></p>
<p><asp:Label ID="Label2" runat="server" /></p>
<p><asp:Label ID="Label3" runat="server" /></p>
<p><asp:Label ID="Label5" runat="server" /></p>
<p><asp:Label ID="Label1" runat="server" /><asp:Label ID="Label4" runat="server" /><asp:Label ID="ModifyScene" runat="server" /></p>
<asp:Repeater ID="gvCard" runat="server">
<ItemTemplate><div class="pro"><a href='ShowPro.aspx?id=<%# Eval("ID") %>'><%# getproimg(Eval("Thumbnails").ToString()) %><br /><%# HttpUtility.HtmlEncode(Eval("Proname").ToString()) %></a><%# getuser(Eval("ID"), Eval("AddUser"), Eval("Nodeid"), Eval("ModelID")) %></div></ItemTemplate>
</asp:Repeater>
<p>共 <asp:Label ID="Allnum" runat="server" /> 件 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
第 <asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" /> 页，每页 <asp:Label ID="pagess" runat="server" /> 件
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" /></p>
</form>
</body>
</html>

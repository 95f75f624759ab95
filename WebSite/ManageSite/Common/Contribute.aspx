<%@ Page Language="C#" Inherits="ManageSite_Common_Contribute" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>退稿</title>
<script type="text/javascript">
function onChanged() { return confirm('确定要退回这些稿件吗？'); }
</script>
</head>
<body>
<form id="form1" runat="server">
<p>待退稿件：</p>
<p><asp:ListBox ID="ListBox1" runat="server" Rows="8" /></p>
<p>退稿原因：<asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="Button1" runat="server" Text="退稿" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="关闭" OnClick="Button2_Click" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" Inherits="manage_Flex_EditModelxml" %>
<html>
<head><meta charset="utf-8" /><title>编辑模板版面</title>
<script type="text/javascript">
function $(id) { return document.getElementById(id); }
</script>
</head>
<body>
<form id="form1" runat="server">
<div style="position:relative">
<asp:Image ID="Image1" runat="server" />
<iframe id="mapIframe" name="mapIframe" src="about:blank" style="position:absolute;left:0;top:0" onload="this.contentWindow.document.designMode='on'"></iframe>
</div>
<input type="hidden" id="HiddenField1" name="HiddenField1" />
<p><asp:Button ID="Button3" runat="server" Text="保存版面" OnClick="Button3_Click" OnClientClick="$('HiddenField1').value=mapIframe.document.body.innerHTML;" />
<asp:Button ID="Button2" runat="server" Text="查看代码" OnClick="Button2_Click" />
<asp:Button ID="Button5" runat="server" Text="修改模板" OnClick="Button5_Click" />
<a href="FlexTemplate.aspx">返回模板管理</a></p>
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>

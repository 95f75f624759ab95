<%@ Page Language="C#" Inherits="CN_galmerel_Content_AddVideo" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>上传视频简历</title></head>
<body>
<form id="form1" runat="server">
<p><asp:Label ID="LblSiteName" runat="server" /> 欢迎您，<asp:Label ID="LblUserName" runat="server" /></p>
<h3><asp:Label ID="txtTitle" runat="server" Text="上传视频简历" /></h3>
<p>视频文件：<asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p>视频标题：<asp:TextBox ID="txtVn" runat="server" /> <asp:RequiredFieldValidator ID="RFVn" runat="server" ControlToValidate="txtVn" ErrorMessage="请填写视频标题" /></p>
<p>简历内容：<asp:TextBox ID="txtVd" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="btnUpload" runat="server" Text="上传" OnClick="btnUpload_Click" /></p>
</form>
</body>
</html>

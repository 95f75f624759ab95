<%@ Page Language="C#" Inherits="manage_WAP_WapFileUp" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>上传文件</title>
<script type="text/javascript">function DealwithUploadErrMessage(msg) { alert(msg); }</script>
</head>
<body>
<form id="form1" runat="server" enctype="multipart/form-data">
<asp:HiddenField ID="HdnCID" runat="server" />
<asp:HiddenField ID="HdnType" runat="server" />
<asp:FileUpload ID="FupFile" runat="server" />
<asp:Button ID="BtnUpload" runat="server" Text="上传" OnClick="BtnUpload_Click" />
<asp:Label ID="Label1" runat="server" />
</form>
</body>
</html>

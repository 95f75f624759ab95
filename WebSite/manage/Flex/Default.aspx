<%@ Page Language="C#" Inherits="manage_Flex_Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>像册设计</title></head>
<body>
<ul>
<li><a href="ProteatManage.aspx">产品管理</a></li>
<li><a href="AddProteat.aspx">添加产品</a></li>
<li><a href="ClassManage.aspx">模板分类管理</a></li>
<li><a href="Addclass.aspx">添加模板分类</a></li>
<li><a href="FlexTemplate.aspx">模板管理</a></li>
</ul>
</body>
</html>

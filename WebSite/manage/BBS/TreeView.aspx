<%@ Page Language="C#" Inherits="manage_BBS_TreeView" %>
<!DOCTYPE html>
<html>
<head runat="server"><meta charset="utf-8" /><title>论坛管理</title></head>
<body>
<form id="form1" runat="server">
<ul>
<li><a href="AdminUser.aspx" target="main">论坛用户管理</a></li>
<li><a href="AllRoles.aspx" target="main">论坛角色</a></li>
<li><a href="UserRankAdd.aspx?type=add" target="main">添加用户等级</a></li>
<li><a href="ManageGroups.aspx" target="main">用户组管理</a></li>
<li><a href="ForumAdd.aspx" target="main">添加版块</a></li>
<li><a href="Variable.aspx" target="main">论坛变量</a></li>
</ul>
</form>
</body>
</html>

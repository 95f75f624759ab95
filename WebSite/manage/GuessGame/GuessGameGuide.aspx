<%@ Page Language="C#" Inherits="manage_GuessGame_GuessGameGuide" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>竞猜游戏</title></head>
<body>
<form id="form1" runat="server">
<h3>竞猜游戏</h3>
<ul>
<li><a href="GuessGameManage.aspx">竞猜比赛管理</a></li>
<li><a href="GuessGameAdd.aspx">添加竞猜比赛</a></li>
<li><a href="GuessGameCateManage.aspx">竞猜游戏分类管理</a></li>
<li><a href="GuessGameCate.aspx">添加竞猜游戏分类</a></li>
<li><a href="GuessGameConfig.aspx">竞猜游戏配置</a></li>
<li><a href="GuessGame.aspx">正在投注的比赛</a></li>
</ul>
</form>
</body>
</html>

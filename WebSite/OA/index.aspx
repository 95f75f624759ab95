<%@ Page Language="C#" Inherits="OA_index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>办公系统</title></head>
<frameset cols="180,8,*">
<frame name="left" src="manage/zo/Left.aspx" />
<frame name="middle" src="manage/zo/middle.aspx" />
<frame name="main" src="manage/zo/Main.aspx" />
</frameset>
</html>

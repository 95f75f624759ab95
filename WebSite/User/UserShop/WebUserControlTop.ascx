<%@ Control Language="C#" Inherits="User_UserShop_WebUserControlTop" %>
<div><a href="/User/UserFriend/FriendGroup.aspx">好友分组</a> | <a href="/User/PrintServer/ImageList.aspx">我的图片</a></div>

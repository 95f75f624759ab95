<%@ Control Language="C#" Inherits="User_UserShop_WebUserControlTop2" %>
<div><asp:Label ID="LblSiteName" runat="server" /> 会员中心 - 欢迎您，<asp:Label ID="LblUserName" runat="server" /></div>

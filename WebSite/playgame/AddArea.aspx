<%@ Page Language="C#" Inherits="playgame_AddArea" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加分区</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddengID" runat="server" />
<p>游戏：<%= gameName %></p>
<p>分区名称：<asp:TextBox ID="areaName" runat="server" /></p>
<p>服务器IP：<asp:TextBox ID="serverIP" runat="server" /></p>
<p>端口：<asp:DropDownList ID="commPort" runat="server"><asp:ListItem>1433</asp:ListItem><asp:ListItem>3306</asp:ListItem></asp:DropDownList></p>
<p>通讯密钥：<asp:TextBox ID="commPwd" runat="server" /></p>
<p>兑换比例：<asp:TextBox ID="exchangeScale" runat="server" /></p>
<p>货币名称：<asp:TextBox ID="coinName" runat="server" /></p>
<p>开区条件：<asp:TextBox ID="Condition" runat="server" Text="0" />（0充值金额，1积分）
达到：<asp:DropDownList ID="PointMax" runat="server"><asp:ListItem>100</asp:ListItem><asp:ListItem>500</asp:ListItem><asp:ListItem>1000</asp:ListItem></asp:DropDownList>
<asp:DropDownList ID="DropDownList1" runat="server" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" /></p>
<p>奖励：网银 <asp:TextBox ID="payOnline" runat="server" /> 神州行 <asp:TextBox ID="payMove" runat="server" /> 盛大 <asp:TextBox ID="shengda" runat="server" />
征途 <asp:TextBox ID="zhengtu" runat="server" /> 骏网 <asp:TextBox ID="junwang" runat="server" /> 腾讯 <asp:TextBox ID="tencent" runat="server" />
久游 <asp:TextBox ID="jiuyou" runat="server" /> 完美 <asp:TextBox ID="wanmei" runat="server" /> 搜狐 <asp:TextBox ID="sohu" runat="server" />
魔兽 <asp:TextBox ID="moshou" runat="server" /> 支付卡 <asp:TextBox ID="zfk" runat="server" /> 网易 <asp:TextBox ID="wyqk" runat="server" />
热血 <asp:TextBox ID="rxk" runat="server" /> 联通 <asp:TextBox ID="ltk" runat="server" /> 全国神州行 <asp:TextBox ID="qgsk" runat="server" />
网易卡 <asp:TextBox ID="wyk" runat="server" /> 易宝 <asp:TextBox ID="y" runat="server" /> 易宝卡 <asp:TextBox ID="YPCARD" runat="server" /></p>
<p>开区SQL：<asp:TextBox ID="sqlTxt" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button ID="submit" runat="server" Text="添加" OnClick="submit_Click" /> <asp:Button ID="reset" runat="server" Text="重置" OnClick="reset_Click" /></p>
</form>
</body>
</html>

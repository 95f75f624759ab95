<%@ Page Language="C#" Inherits="_3D_DUserAddPro" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加商品</title>
<script type="text/javascript">function CheckCinese() { return true; }</script>
</head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="HiddenUserName" runat="server" />
<asp:HiddenField ID="HiddenShopid" runat="server" />
<asp:HiddenField ID="HdnModel" runat="server" />
<asp:HiddenField ID="HdnNode" runat="server" />
<asp:HiddenField ID="ClickType" runat="server" />
<asp:HiddenField ID="ID" runat="server" />
<asp:HiddenField ID="ComModelID" runat="server" />
<asp:HiddenField ID="I_tem" runat="server" />
<table>
<tr><td>商品名称</td><td><asp:TextBox ID="Proname" runat="server" /></td></tr>
<tr><td>商品编号</td><td><asp:TextBox ID="ProCode" runat="server" /></td></tr>
<tr><td>条形码</td><td><asp:TextBox ID="BarCode" runat="server" /></td></tr>
<tr><td>关键字</td><td><asp:TextBox ID="Kayword" runat="server" /></td></tr>
<tr><td>单位</td><td><asp:TextBox ID="ProUnit" runat="server" /></td></tr>
<tr><td>重量</td><td><asp:TextBox ID="Weight" runat="server" /></td></tr>
<tr><td>推荐</td><td><asp:TextBox ID="txtRecommend" runat="server" /></td></tr>
<tr><td>服务期限</td><td><asp:TextBox ID="ServerPeriod" runat="server" /><asp:DropDownList ID="ServerType" runat="server"><asp:ListItem Value="1">日</asp:ListItem><asp:ListItem Value="2">月</asp:ListItem><asp:ListItem Value="3">年</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>商品类型</td><td><asp:TextBox ID="ProClass" runat="server" Text="1" /></td></tr>
<tr><td>所属专题</td><td><input type="text" name="Categoryid" /></td></tr>
<tr><td>简介</td><td><asp:TextBox ID="Proinfo" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>详细介绍</td><td><textarea id="Procontent" runat="server"></textarea></td></tr>
<tr><td>清晰图</td><td><asp:TextBox ID="Clearimg" runat="server" /></td></tr>
<tr><td>缩略图</td><td><asp:TextBox ID="Thumbnails" runat="server" /></td></tr>
<tr><td>厂商</td><td><asp:TextBox ID="Producer" runat="server" /></td></tr>
<tr><td>品牌</td><td><asp:TextBox ID="Brand" runat="server" /></td></tr>
<tr><td>销售</td><td><input type="checkbox" name="Sales" checked="checked" /> 允许销售 <asp:CheckBox ID="Allowed" runat="server" Text="缺货时允许购买" /></td></tr>
<tr><td>批发</td><td><input type="checkbox" name="Wholesales" value="1" /> <input type="text" name="s1" />|<input type="text" name="j1" /> <input type="text" name="s2" />|<input type="text" name="j2" /> <input type="text" name="s3" />|<input type="text" name="j3" /></td></tr>
<tr><td>零售</td><td><asp:TextBox ID="Wholesaleone" runat="server" /></td></tr>
<tr><td>限购数量</td><td><asp:TextBox ID="Quota" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="Quota" Type="Integer" ErrorMessage="请输入整数" /></td></tr>
<tr><td>最低购买数量</td><td><asp:TextBox ID="DownQuota" runat="server" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="DownQuota" Type="Integer" ErrorMessage="请输入整数" /></td></tr>
<tr><td>库存</td><td><asp:TextBox ID="Stock" runat="server" /><asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="Stock" Type="Integer" ErrorMessage="请输入整数" /></td></tr>
<tr><td>库存报警</td><td><asp:TextBox ID="StockDown" runat="server" /><asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="StockDown" Type="Integer" ErrorMessage="请输入整数" /></td></tr>
<tr><td>库存计算方式</td><td><asp:TextBox ID="JisuanFs" runat="server" /></td></tr>
<tr><td>税率</td><td><asp:TextBox ID="Rate" runat="server" /><asp:DropDownList ID="Rateset" runat="server"><asp:ListItem Value="0">不含税</asp:ListItem><asp:ListItem Value="1">含税</asp:ListItem></asp:DropDownList></td></tr>
<tr><td>推荐等级</td><td><asp:TextBox ID="Dengji" runat="server" /></td></tr>
<tr><td>市场价</td><td><asp:TextBox ID="ShiPrice" runat="server" /></td></tr>
<tr><td>零售价</td><td><asp:TextBox ID="LinPrice" runat="server" /></td></tr>
<tr><td>购物积分</td><td><asp:TextBox ID="Integral" runat="server" /> 购物数量送积分 <asp:TextBox ID="IntegralNum" runat="server" /></td></tr>
<tr><td>促销</td><td>方案 <input type="text" name="ProjectType" /> <input type="text" name="OtherProject" /> 自选数量 <input type="text" name="Propeid" /></td></tr>
<tr><td>赠品</td><td><input type="checkbox" name="Largess" value="1" /> 赠品价格 <input type="text" name="Largesspirx" /></td></tr>
<tr><td>更新时间</td><td><asp:TextBox ID="UpdateTime" runat="server" /></td></tr>
</table>
<table><asp:Label ID="ModelHtml" runat="server" /></table>
<asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click1" />
</form>
</body>
</html>

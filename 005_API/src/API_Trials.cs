/*
 * Returns one product's details as XML over a query-string interface. A "menu=getkey" request
 * writes the configured FlexKey as plain text. Any other request must carry an apiKey equal to
 * FlexKey, and then the product whose id is in "pid" is loaded through B_Products. Each model
 * property is copied into a local and appended as one element of a Productinfo document, with text
 * values escaped for XML. A missing or mismatched key yields the plain text "key_error" instead of
 * XML.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.Components;
using System.Text;
using System.Security;
using EvreTix.Model;
using EvreTix.BLL;

public partial class API_Trials : System.Web.UI.Page
{
    /// <summary>
    /// Business object used for the product lookup, created together with the page.
    /// </summary>
    protected B_Products pll=new B_Products();
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // "menu" takes precedence: if it is present, the apiKey branch is skipped even when its
        // value is not "getkey", and in that case nothing is written.
        if (Request.QueryString["menu"] != null)
        {
            if (Request.QueryString["menu"] == "getkey")
            {
                Response.Write(SiteConfig.SiteOption.FlexKey);
            }
        }
        else
        {
            if (Request.QueryString["apiKey"] != null)
            {
                string apiKey = Request.QueryString["apiKey"].ToString();
                string flashKey = SiteConfig.SiteOption.FlexKey;
                // Ordinary string equality, so the comparison is case sensitive and exact; a key
                // with extra spaces or different letter case does not match.
                if (apiKey == flashKey)//如果相等则取数据
                {
                    // The product id is taken straight from the query string through
                    // DataConverter.CLng and passed to the lookup as is.
                    int pid =DataConverter.CLng(Request.QueryString["pid"]);
                    M_Products model = pll.GetproductByid(pid);
                    // Each local mirrors one model property and only feeds the XML below, so
                    // adding an output field means adding both a local and a matching AppendLine.
                    int AllClickNum=model.AllClickNum;//点击次数
                    int Allowed=model.Allowed;//无限制
                    string BarCode=model.BarCode;//条码
                    string Brand=model.Brand;//品牌
                    int Categoryid=model.Categoryid;//所属价格分类
                    string Clearimg=model.Clearimg;//图片地址
                    int ComModelID=model.ComModelID;//模型id
                    int Dengji=model.Dengji;//等级
                    int DownQuota=model.DownQuota;//每天下载限制（为0无限制）
                    int Integral=model.Integral;//购买增减积分
                    int IntegralNum=model.IntegralNum;//最多获得积分
                    int isbest=model.isbest;//是否推荐
                    int ishot=model.ishot;//是否热卖
                    int isnew=model.isnew;//否新品
                    int ItemID=model.ItemID;//模型编号
                    int JisuanFs=model.JisuanFs;//计算方式
                    string Kayword=model.Kayword;//关键字
                    double LinPrice=model.LinPrice;//进价
                    int Nodeid=model.Nodeid;//栏目ID
                    int ProClass=model.ProClass;//商品种类
                    string ProCode=model.ProCode;//商品货号
                    string Procontent=model.Procontent;//介绍
                    string Producer=model.Producer;//厂家
                    string Proinfo=model.Proinfo;
                    string Proname=model.Proname;//产品名称
                    string ProSeller=model.ProSeller;//卖家
                    string ProUnit=model.ProUnit;//计量单位
                    int Quota=model.Quota;//限购数量
                    double ShiPrice=model.ShiPrice;//单价
                    int Stock=model.Stock;//库存数量
                    string Thumbnails=model.Thumbnails;//缩略图
                    DateTime UpdateTime=model.UpdateTime;//更新时间
                    int Weight=model.Weight;//重量

                    // Each element name repeats its property name exactly, so clients parsing this
                    // output depend on these tag names as written.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.AppendLine("<Productinfo>");
                    sb.AppendLine("<AllClickNum>" + AllClickNum + "</AllClickNum>");
                    sb.AppendLine("<Allowed>" + Allowed + "</Allowed>");
                    // SecurityElement.Escape turns <, >, &, " and ' into entities, so "A&B" is
                    // written as "A&amp;B"; a null value gives null, which concatenates as empty
                    // and produces "<BarCode></BarCode>".
                    sb.AppendLine("<BarCode>" + SecurityElement.Escape(BarCode) + "</BarCode>");
                    sb.AppendLine("<Brand>" + SecurityElement.Escape(Brand) + "</Brand>");
                    sb.AppendLine("<Categoryid>" + Categoryid + "</Categoryid>");
                    sb.AppendLine("<Clearimg>" + SecurityElement.Escape(Clearimg) + "</Clearimg>");
                    sb.AppendLine("<ComModelID>" + ComModelID + "</ComModelID>");
                    sb.AppendLine("<Dengji>" + Dengji + "</Dengji>");
                    sb.AppendLine("<DownQuota>" + DownQuota + "</DownQuota>");
                    sb.AppendLine("<Integral>" + Integral + "</Integral>");
                    sb.AppendLine("<IntegralNum>" + IntegralNum + "</IntegralNum>");
                    sb.AppendLine("<isbest>" + isbest + "</isbest>");
                    sb.AppendLine("<ishot>" + ishot + "</ishot>");
                    sb.AppendLine("<isnew>" + isnew + "</isnew>");
                    sb.AppendLine("<ItemID>" + ItemID + "</ItemID>");
                    sb.AppendLine("<JisuanFs>" + JisuanFs + "</JisuanFs>");
                    sb.AppendLine("<Kayword>" + SecurityElement.Escape(Kayword) + "</Kayword>");
                    // Doubles and the DateTime are concatenated with their default ToString, which
                    // follows the current culture, so 12.5 can appear as "12,5" and UpdateTime's
                    // format varies with server culture.
                    sb.AppendLine("<LinPrice>" + LinPrice + "</LinPrice>");
                    sb.AppendLine("<Nodeid>" + Nodeid + "</Nodeid>");
                    sb.AppendLine("<ProClass>" + ProClass + "</ProClass>");
                    sb.AppendLine("<ProCode>" + SecurityElement.Escape(ProCode) + "</ProCode>");
                    sb.AppendLine("<Procontent>" + SecurityElement.Escape(Procontent) + "</Procontent>");
                    sb.AppendLine("<Producer>" + SecurityElement.Escape(Producer) + "</Producer>");
                    sb.AppendLine("<Proinfo>" + SecurityElement.Escape(Proinfo) + "</Proinfo>");
                    sb.AppendLine("<Proname>" + SecurityElement.Escape(Proname) + "</Proname>");
                    sb.AppendLine("<ProSeller>" + SecurityElement.Escape(ProSeller) + "</ProSeller>");
                    sb.AppendLine("<ProUnit>" + SecurityElement.Escape(ProUnit) + "</ProUnit>");
                    sb.AppendLine("<Quota>" + Quota + "</Quota>");
                    sb.AppendLine("<ShiPrice>" + ShiPrice + "</ShiPrice>");
                    sb.AppendLine("<Stock>" + Stock + "</Stock>");
                    sb.AppendLine("<Thumbnails>" + SecurityElement.Escape(Thumbnails) + "</Thumbnails>");
                    sb.AppendLine("<UpdateTime>" + UpdateTime + "</UpdateTime>");
                    sb.AppendLine("<Weight>" + Weight + "</Weight>");
                    sb.AppendLine("</Productinfo>");
                    // Response.Write receives the builder as an object and writes its ToString()
                    // result.
                    Response.Write(sb);
                   
                }
                else
                {
                    // A wrong key and a missing key both produce the same "key_error" text, so the
                    // caller cannot tell the two cases apart.
                    Response.Write("key_error");
                }
            }
            else
            {
                Response.Write("key_error");
            }
        }
    }
}

/*
 * Forwards a posted card-payment form to an external payment gateway and then lets the browser
 * poll this same page for the order's result. A normal request builds a form body from the posted
 * fields and POSTs it to the configured gateway. If the gateway replies "OK", the page writes a
 * script that keeps calling back with menu=server and the order number. That status branch looks
 * the order up in the B_GM_Pay table by paymentNum and reports success, pending or failure from
 * its Status column, then ends the response so the payment step never runs twice.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Net;

using com.ralvatec.cmbn;
using EvreTix.BLL;
using EvreTix.Common;


public partial class User_Game_Pay15173 : System.Web.UI.Page
{
    protected Label pic;
    protected Label ReturnStart;
    protected HtmlForm form1;

    /// <summary>
    /// Pay-table business object; the status branch creates its own instance instead of using this
    /// one.
    /// </summary>
    private B_GM_Pay pay = new B_GM_Pay();
    public string m_Billno;
    public string Billno
    {
        get { return m_Billno; }
        set { m_Billno = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        string menu = Request.QueryString["menu"];
        if (menu == "server")
        {
            B_GM_Pay tads = new B_GM_Pay();
            String p2_Order = "";
            try
            {
                p2_Order = Request.QueryString["sp_billno"];
                // Doubling single quotes keeps the order number inside the SQL string literal, and
                // a null order number becomes an empty literal that matches no row.
                DataTable dt_ads = tads.Select_Where("paymentNum='" + (p2_Order ?? "").Replace("'", "''") + "'", "*", "");
                if (dt_ads == null)
                {
                    Response.Write("充值失败");
                }
                else
                {
                    if (dt_ads.Rows.Count == 0)
                    {
                        Response.Write("充值失败");
                    }
                    else
                    {
                        try
                        {
                            // A Status of 1 means the recharge is complete; any other value is
                            // shown as still in progress, so the polling script keeps asking.
                            int uid = DataConverter.CLng(dt_ads.Rows[0]["Status"]);
                            if (uid == 1)
                            {
                                Response.Write("充值成功");
                            }
                            else
                            {
                                Response.Write("请等待...正在充值中...");
                            }
                        }
                        catch (Exception)
                        {
                            if (dt_ads.Rows.Count == 0)
                            {
                                Response.Write("充值失败");
                            }
                        }
                    }
                }
            }
            catch (Exception qs)
            {
		Response.Write(""+qs.ToString());
                Response.End();
            }
            // Ending here stops a status poll from falling through into the gateway submission
            // below.
            Response.End();
        }
        // The gateway is called only on the first request, not on postbacks of the form.
        if (!IsPostBack)
        {
            // The gateway address comes from the Pay15173.HttpUrl app setting, with a fixed
            // gateway address used when the key is absent.
            string HttpUrl = System.Configuration.ConfigurationManager.AppSettings["Pay15173.HttpUrl"] ?? "http://zl.15173.net/Pay_digate.aspx";

            //----支付参数----//	
            string bargainor_id = Request.Form["bargainor_id"]; //商户ID
            string sp_billno = Request.Form["sp_billno"]; //订编号
            string total_fee = Request.Form["total_fee"];//订单金额			
            string pay_type = Request.Form["pay_type"];//支付方式
            string return_url = Request.Form["return_url"];//返回地址
            string selecturl = Request.Form["select_url"]; //选择地址
            string ka_type = Request.Form["ka_type1"]; //卡片类型
            string ka_number = Request.Form["ka_number1"];//卡片卡号
            string ka_password = Request.Form["ka_password1"];//卡片密码
            string attachstr = Request.Form["attach"]; //附加信息
            string zidy_code = Request.Form["zidy_code"];//自定义域
            string type1 = ""; //公用回传参数
            string sign = Request.Form["sign"]; //校验md5 


            // Fields are joined as raw name=value pairs in the order the gateway expects,
            // including the card number and password; a missing form field adds an empty value.
            string p = "bargainor_id=" + bargainor_id + "&sp_billno=" + sp_billno + "&total_fee=" + total_fee + "&pay_type=" + pay_type + "&return_url=" + return_url + "&attach=" + attachstr + "&zidy_code=" + zidy_code + "&type=" + type1 + "&select_url=" + selecturl + "&sign=" + sign + "&ka_type1=" + ka_type + "&ka_password1=" + ka_password + "&ka_number1=" + ka_number + "";


            string returnUrl = HttpUrl + "?" + p + "";
            HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(HttpUrl);
            wReq.Method = "POST";
            wReq.ContentType = "application/x-www-form-urlencoded";

            System.Web.HttpUtility.UrlEncode(p);
            // ContentLength must be the UTF-8 byte count, not the character count, because Chinese
            // characters take three bytes each.
            Byte[] bs = System.Text.Encoding.UTF8.GetBytes(p); // 转换为 UTF-8 字节码 
            wReq.ContentLength = bs.Length;

            using (Stream reqStream = wReq.GetRequestStream())
            {
                reqStream.Write(bs, 0, bs.Length); // 发送
            }

            string sReturnString;
            using (HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse())
            using (System.IO.Stream respStream = wResp.GetResponseStream())
            using (System.IO.StreamReader reader = new System.IO.StreamReader(respStream, System.Text.Encoding.Default))
            {
                sReturnString = reader.ReadToEnd();
            }

            // The comparison is exact, so a reply with extra whitespace or different case takes
            // the failure branch.
            if (sReturnString == "OK")
            {
                pic.Text = "<img src='../../images/prot.gif' /><br>";
                Response.Write("正在充值中请等待！");
                Response.Write("<script language=\"javascript\" src=\"ajaxrequest.js\"></script>");
                Response.Write("<script>\r\n");
                Response.Write("var ajax = new AJAXRequest;\r\n");
                Response.Write("ajax.update(\r\n");
                Response.Write("   //要更新的对象\r\n");
                Response.Write("    \"ReturnStart\",\r\n");
                Response.Write("    //请求的URL\r\n");
                // The polling URL points back to this page in status mode; the order number is
                // URL-encoded so it survives as one query value.
                Response.Write("    \"pay15173.aspx?menu=server&sp_billno=" + System.Web.HttpUtility.UrlEncode(sp_billno ?? "") + "\",\r\n");
                Response.Write("    //更新间隔\r\n");
                // This value is the update interval passed to the AJAXRequest helper.
                Response.Write("    3000\r\n");
                Response.Write(");\r\n");
                Response.Write("    </script>\r\n");
            }
            else
            {
                // The raw gateway reply is shown after the failure message, and the response ends
                // so nothing else renders.
                Response.Write("订单提交失败!" + sReturnString);
                ReturnStart.Text = "";
                Response.End();
            }
            string returnurl = "ReturnYwyqs.aspx?sp_billno=" + sp_billno;

        }
    }
}

/*
 * Submits a posted card recharge to a second gateway and reads that gateway's XML reply to decide
 * between polling and failure. The menu=server branch answers status polls from the B_GM_Pay table
 * exactly as the polling script expects: success when Status is 1, waiting otherwise, failure when
 * no row matches. Any other request builds the form body and POSTs it to the configured address.
 * The reply's root content is unescaped and parsed as an items/item list. The number of items
 * chooses the outcome: two starts polling and four shows an error text. Unlike the first gateway
 * page, the submission has no postback check and runs on every request that is not a status poll.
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

public partial class User_Game_Pay51 : System.Web.UI.Page
{
    protected Label pic;
    protected Label ReturnStart;
    protected HtmlForm form1;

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
                // Single quotes are doubled so the order number stays a single SQL literal; null
                // is treated as empty.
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
            catch (Exception qs){
                Response.Write("****" + qs.ToString());
                Response.End();
            }
            // Ends every status poll here so the gateway submission below is never reached in
            // status mode.
            Response.End();
        }
        // The gateway address comes from the Pay51.HttpUrl app setting, with a fixed address as
        // the fallback.
        string HttpUrl = System.Configuration.ConfigurationManager.AppSettings["Pay51.HttpUrl"] ?? "http://202.75.218.94/gateway/zfgateway.asp";

        //----支付参数----//
        string sdcustomno = Request.Form["sdcustomno"]; //订单编号
        string ordermoney = Request.Form["ordermoney"];//订单金额
        string faceno = Request.Form["faceno"];//卡编号
        string cardno = Request.Form["cardno"];//卡加密串
        string customerid = Request.Form["customerid"]; //商户ID
        string cardnum = Request.Form["cardnum"]; //卡号
        string cardpass = Request.Form["cardpass"]; //卡密码
        string noticeurl = Request.Form["noticeurl"]; //服务器返回URL
        string remarks = Request.Form["remarks"]; //备注
        string mark = Request.Form["mark"]; //备注
        string sign = Request.Form["sign"]; //效验md5	

        // The body is sent as plain name=value pairs in the gateway's order; absent form fields
        // contribute empty values.
        string p = "noticeurl=" + noticeurl + "&customerid=" + customerid + "&sdcustomno=" + sdcustomno + "&ordermoney=" + ordermoney + "&cardno=" + cardno + "&faceno=" + faceno + "&cardnum=" + cardnum + "&cardpass=" + cardpass + "&remarks=" + remarks + "&mark=" + mark + "&sign=" + sign + "";
        String returnUrl = HttpUrl + "?" + p;
        HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(HttpUrl);
        wReq.Method = "POST";
        wReq.ContentType = "application/x-www-form-urlencoded";

        HttpUtility.UrlEncode(p);

        // ContentLength is set from the encoded byte array, so multibyte characters are counted
        // correctly.
        Byte[] bs = System.Text.Encoding.UTF8.GetBytes(p); // 转换为 UTF-8 字节码 
        wReq.ContentLength = bs.Length;

        using (Stream reqStream = wReq.GetRequestStream())
        {
            reqStream.Write(bs, 0, bs.Length); // 发送
        }

        string r;
        using (HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse())
        using (System.IO.Stream respStream = wResp.GetResponseStream())
        using (System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(respStream))
        {
            // MoveToContent skips the declaration and whitespace, so ReadInnerXml returns the
            // content inside the root element.
            xmlReader.MoveToContent();

            r = xmlReader.ReadInnerXml();
        }

        // The inner payload arrives as escaped text; turning &lt; and &gt; back into brackets
        // yields markup that can be parsed again, while other entities such as &amp; stay escaped.
        r = r.Replace("&lt;", "<");
        r = r.Replace("&gt;", ">");

        string re3 = r;

        System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
        // LoadXml throws an XmlException if the unescaped text is not one well-formed document
        // with a single root.
        xDoc.LoadXml(re3);

        System.Xml.XmlNodeList xe = xDoc.SelectNodes("//items/item");

        foreach (System.Xml.XmlElement xss in xe)
        {
            string i = xss.Attributes["name"].Value;
        }

        // The item count encodes the outcome: four items mean a rejected submission and two mean
        // it was accepted; any other count is treated as failure.
        if (xe.Count == 4)
        {
            ReturnStart.Text = "充值提交失败!";
            // Item(2) is the third item, counting from zero, whose value attribute carries the
            // gateway's error text.
            Response.Write(xe.Item(2).Attributes["value"].Value);
        }
        else
        {
            if (xe.Count == 2)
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
                // Polls this page in status mode with the order number URL-encoded as the
                // sp_billno parameter.
                Response.Write("    \"Pay51.aspx?menu=server&sp_billno=" + HttpUtility.UrlEncode(sdcustomno) + "\",\r\n");
                Response.Write("    //更新间隔\r\n");
                Response.Write("    3000\r\n");
                Response.Write(");\r\n");
                Response.Write("    </script>\r\n");

            }
            else
            {
                Response.Write("订单提交失败!");
                ReturnStart.Text = "";
                Response.End();
            }

        }

    }
    /// <summary>
    /// Hashes the text as GB2312 bytes with MD5 and returns the 16-byte digest as 32 uppercase hex
    /// characters. BitConverter yields pairs such as "ab-cd-ef", which become "ABCDEF" once the
    /// dashes are removed and the text is upper-cased.
    /// </summary>
    private static string GetMD5(string encypStr)
    {
        string retStr;
        System.Security.Cryptography.MD5CryptoServiceProvider m5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

        //创建md5对象
        byte[] inputBye;
        byte[] outputBye;

        //使用GB2312编码方式把字符串转化为字节数组．
        inputBye = System.Text.Encoding.GetEncoding("gb2312").GetBytes(encypStr);
        outputBye = m5.ComputeHash(inputBye);

        retStr = System.BitConverter.ToString(outputBye);
        retStr = retStr.Replace("-", "").ToUpper();
        return retStr;
    }
}

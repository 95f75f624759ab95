/*
 * Builds the confirmation page for paying a game order through one of several payment gateways.
 * Page_Load loads the payment record named by the posted payid and the platform record it points
 * to. It then switches on the platform's PayClass to build that gateway's hidden fields, sign them
 * with the gateway's MD5 scheme and choose the form action. The finished form, with confirm,
 * cancel and back buttons, goes into LblHiddenValue, and labels show the game, area, platform,
 * order number and amount. appendParam builds the name=value strings that are hashed, HtmlAttr and
 * UrlArg encode values placed in markup and links, and GetMD5 turns a string into an uppercase hex
 * digest over GB2312 bytes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net;
using System.IO;
using System.Text;
using System.Security.Cryptography;
public partial class User_Game_PayOnline : System.Web.UI.Page
{
    /// <summary>
    /// The local url declared inside Page_Load hides this field, so code there reads the local
    /// variable, not this one.
    /// </summary>
    private string url;

    /// <summary>
    /// Does all the work on each request: reads the posted game fields and payid, loads the payment
    /// and platform records, fills sHiddenValue and PayInterFace in exactly one switch branch, then
    /// wraps them in a form and fills the display labels. The card branches also read extra posted
    /// keys such as faceno, cardnum, CardPwd, cardAmt, cardno, cardpwd, FrpId and payPlatID.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set before any output so the page is sent as GB2312. UrlArg encodes with this same
        // encoding, and GetMD5 hashes GB2312 bytes, so encoded text and signed bytes share one
        // charset.
        Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
        EvreTix.Common.function.SetPageNoCache();
        EvreTix.BLL.B_PayPlat bpp = new EvreTix.BLL.B_PayPlat();
        EvreTix.BLL.B_Payment bp = new EvreTix.BLL.B_Payment();


        // These defaults remain in place if the platform lookup below finds no record.
        string sAccount = "";
        string sKey = "";
        decimal truePay = 0;
        int PayPlatid = 0;
        string sOrder_Code = "";


        // gId and aId are later parsed with Convert.ToInt32 for the game and area lookups; a
        // missing value becomes 0 there, and non-numeric text throws FormatException.
        string gId = Request.Form["gID"];
        string aId = Request.Form["aID"];
        string gameNum = Request.Form["GameNum"];
        string cancel = "";
        string vmoney = Request.Form["vmoney"];
        // giftpoint is the last segment of the passthrough string that every branch builds.
        string giftpoint = Request.Form["FrommPoints"];
        //订单号
        int payid = EvreTix.Common.DataConverter.CLng(Request.Form["payid"]);
        // The payment is looked up by the integer that CLng makes from the posted payid.
        EvreTix.Model.M_Payment paymentinfo = bp.GetPamentByID(payid);
        if (paymentinfo.IsNull)
        {
            EvreTix.Common.function.WriteErrMsg("<li>没有找到对应的支付信息</li>");
        }
        // These three values drive every branch: PayPlatID selects the platform record, MoneyPay
        // is the amount charged, and PaymentNum is the order number sent to the gateway.
        PayPlatid = paymentinfo.PayPlatID;
        truePay = paymentinfo.MoneyPay;
        sOrder_Code = paymentinfo.PaymentNum;

        EvreTix.Model.M_PayPlat payplatinfo = bpp.GetPayPlatByid(PayPlatid);
        if (!payplatinfo.IsNull)
        {
            // AccountID is the merchant identifier and MD5Key the signing secret. SellerEmail is
            // kept in cancel and sent as the seller address by PayClass 1 and 4.
            sAccount = payplatinfo.AccountID;
            sKey = payplatinfo.MD5Key;
            cancel = payplatinfo.SellerEmail;
        }
        else
            EvreTix.Common.function.WriteErrMsg("<li>没有找到对应的支付平台信息！</li>");

        // sHiddenValue collects the form's hidden inputs, and sMD5 holds the string signed by
        // PayClass 1. http holds the base address that each branch uses for its return pages.
        StringBuilder http = new StringBuilder();
        StringBuilder sHiddenValue = new StringBuilder();
        StringBuilder sMD5 = new StringBuilder();
        string url = bp.GetApplicationName();
        if (!url.EndsWith("/"))
        {
            url += "/";
        }
        http.Append("http://");
        http.Append(url);
        string PayInterFace = "";
        // The same platform id is looked up a second time for its PayClass. Values 1 to 8 pick a
        // gateway branch, and any other value reaches default.
        int PayClass = bpp.GetPayPlatByid(PayPlatid).PayClass;
        switch (PayClass)
        {
            #region 支付宝接口
            case 1:
                // PayClass 1 posts directly to the external gateway at this address.
                PayInterFace = "https://www.alipay.com/cooperate/gateway.do";
                ///////////////////////////////////////////////////////////////////////////////////
                //以下为按照接口标准要求必须参与签名的数据
                string M_Partner = sAccount;                                              //合作伙伴ID
                string out_trade_no = sOrder_Code;                                                //网站唯一订单号
                // Carries the order context through the gateway as one field, joined by a literal
                // token. For example, platform 3, gID 10, aID 2, GameNum "abc" and points "5" give
                // "3{payonleysplit}10{payonleysplit}2{payonleysplit}abc{payonleysplit}5".
                string body = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;   //商品描述
                // Two decimal places are used, so a MoneyPay of 12.5 is sent as "12.50".
                string total_fee = truePay.ToString("f2");                                        //重要-商品总价(格式:0.01)
                string partner_host = "www.alipay.com";                                 //支付宝网关
                string seller_email = cancel;                                 //邮箱账号
                string MD5_key = sKey;                                              //md5Key
                string return_url = http + "User/Game/ReturnZfb.aspx";                                            //返回页面
                string notify_url = http + "User/Game/ReturnZfb.aspx";                                           //通知页面
                string subject = sOrder_Code;                                                         //交易主题

                string method = "create_direct_pay_by_user";
                string sign_type = "MD5";
                string payment_type = "1";
                // The signed string lists parameters in alphabetical order of name, joined with &,
                // and the key is appended with no separator. The hidden fields below must carry
                // exactly these values, including discount 0, quantity 1 and payment_type 1, or
                // the digest will not match.
                sMD5.Append("body="+body);
                sMD5.Append("&discount=0");
                sMD5.Append("&notify_url="+notify_url);
                sMD5.Append("&out_trade_no="+out_trade_no);
                sMD5.Append("&partner="+M_Partner);
                sMD5.Append("&payment_type=1");
                sMD5.Append("&price="+total_fee);
                sMD5.Append("&quantity=1"); 
                sMD5.Append("&return_url="+return_url);
                sMD5.Append("&seller_email="+seller_email);
                sMD5.Append("&service=create_direct_pay_by_user"); 
                sMD5.Append("&subject="+subject);
                sMD5.Append(MD5_key);
                // This branch lowercases its digest; the other gateways send uppercase hex.
                string MD5Pay = EvreTix.Common.StringHelper.MD5(sMD5.ToString()).ToLower();


                // sign_type is posted but is not part of the signed string, and the key itself is
                // never posted. body is HTML-encoded because it contains user-posted values.
                sHiddenValue.Append("<input type='hidden' name='service' value='" + method + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='body' value='" + HtmlAttr(body) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='discount' value='0'>\n");
                sHiddenValue.Append("<input type='hidden' name='quantity' value='1'>\n");
                sHiddenValue.Append("<input type='hidden' name='partner' value='" + M_Partner + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sign_type' value='" + sign_type + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='subject' value='" + subject + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='payment_type' value='" + payment_type + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='price' value='" + total_fee + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='seller_email' value='" + seller_email + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='return_url' value='" + return_url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='notify_url' value='" + notify_url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='out_trade_no' value='" + out_trade_no + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sign' value='" + MD5Pay + "'>\n");
                break;
            #endregion
            #region 快钱接口
            case 2:
                // PayClass 2 also posts to an external gateway, with a signature built by
                // appendParam.
                PayInterFace = "https://www.99bill.com/gateway/recvMerchantInfoAction.htm";
                sKey = sKey;//商家KEY值
                string inputCharset = "1";//接入方式
                string pageUrl = http + "User/Game/ReturnKQ.aspx";//商家返回页面
                string bgUrl = http + "User/Game/ReturnKQ.aspx";//商家接口页面
                string version = "v2.0";//默认值
                string language = "1";//默认值
                string signType = "1";//默认值
                string payerName = "payerName";//支付人姓名
                string payerContactType = "1";
                string payerContact = "";
                string orderId = sOrder_Code;//订单ID
                // The amount is sent in hundredths with no decimals, so 12.5 becomes 1250.00 and
                // then "1250".
                decimal oderd = truePay * 100;
                string orderAmount = oderd.ToString("f0");//订单金额
                // Uses the server's local clock in the yyyyMMddHHmmss format required by the
                // field.
                string orderTime = DateTime.Now.ToString("yyyyMMddHHmmss");//yyyymmddhh24miss
                string productName = sOrder_Code;//订单描述
                string productNum = "1";//默认值
                string productId = sOrder_Code;
                string productDesc = paymentinfo.Remark;//订单描述
                string ext1 = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                string ext2 = "";
                string payType = "00"; //默认值
                string bankId = ""; //各银行代号http://www.99bill.com/website/help_new/help.htm#bank
                string redoFlag = "1";//重复支付标志
                string pid = sAccount;//快钱账户号
                // Parameters are added in this fixed order. appendParam leaves out empty values
                // such as payerContact, ext2 and bankId entirely, and the key is appended last as
                // "&key=...", so the posted fields must match the same non-empty set.
                string signMsgVal = "";
                signMsgVal = appendParam(signMsgVal, "inputCharset", inputCharset);
                signMsgVal = appendParam(signMsgVal, "pageUrl", pageUrl);
                signMsgVal = appendParam(signMsgVal, "bgUrl", bgUrl);
                signMsgVal = appendParam(signMsgVal, "version",version);
                signMsgVal = appendParam(signMsgVal, "language",language);
                signMsgVal = appendParam(signMsgVal, "signType",signType);
                signMsgVal = appendParam(signMsgVal, "merchantAcctId",sAccount);
                signMsgVal = appendParam(signMsgVal, "payerName",payerName);
                signMsgVal = appendParam(signMsgVal, "payerContactType",payerContactType);
                signMsgVal = appendParam(signMsgVal, "payerContact",payerContact);
                signMsgVal = appendParam(signMsgVal, "orderId",orderId);
                signMsgVal = appendParam(signMsgVal, "orderAmount",orderAmount);
                signMsgVal = appendParam(signMsgVal, "orderTime",orderTime);
                signMsgVal = appendParam(signMsgVal, "productName",productName);
                signMsgVal = appendParam(signMsgVal, "productNum",productNum);
                signMsgVal = appendParam(signMsgVal, "productId",productId);
                signMsgVal = appendParam(signMsgVal, "productDesc",productDesc);
                signMsgVal = appendParam(signMsgVal, "ext1",ext1);
                signMsgVal = appendParam(signMsgVal, "ext2",ext2);
                signMsgVal = appendParam(signMsgVal, "payType",payType);
                signMsgVal = appendParam(signMsgVal, "bankId",bankId);
                signMsgVal = appendParam(signMsgVal, "redoFlag",redoFlag);
                signMsgVal = appendParam(signMsgVal, "pid",pid);
                signMsgVal = appendParam(signMsgVal, "key",sKey);
                // An uppercase hex MD5 of the whole parameter string. The key is hashed but not
                // posted.
                string signMsg = FormsAuthentication.HashPasswordForStoringInConfigFile(signMsgVal, "MD5").ToUpper();
                // signMsg is posted with the other fields; the gateway can check it against the
                // same parameters.
                sHiddenValue.Append("<input type='hidden' name='inputCharset' value='" + inputCharset + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='bgUrl' value='" + bgUrl + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pageUrl' value='" + pageUrl + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='version' value='" + version + "' >\n");
                sHiddenValue.Append("<input type='hidden' name='language' value='" + language + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='signType' value='" + signType + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='signMsg' value='" + signMsg + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='merchantAcctId' value='" + sAccount + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='payerName' value='" + payerName + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='payerContactType' value='" + payerContactType + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='payerContact' value='" + payerContact + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='orderId' value='" + orderId + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='orderAmount' value='" + orderAmount + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='orderTime' value='" + orderTime + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='productName' value='" + productName + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='productNum' value='" + productNum + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='productId' value='" + productId + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='productDesc' value='" + HtmlAttr(productDesc) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ext1' value='" + HtmlAttr(ext1) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ext2' value='" + ext2 + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='payType' value='" + payType + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='bankId' value='" + bankId + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='redoFlag' value='" + redoFlag + "'>	\n");
                sHiddenValue.Append("<input type='hidden' name='pid' value='" + pid + "'>	\n");
                break;
            #endregion
            #region 网银在线接口
            case 3:
                // PayClass 3 signs a plain concatenation instead of name=value pairs.
                PayInterFace = "https://pay3.chinabank.com.cn/PayGate";
                string v_amount = truePay.ToString("f2");
                string v_moneytype = "CNY";
                string v_md5info;
                string v_mid = sAccount;
                string v_url = http + "User/Game/ReturnWYZX.aspx";
                string v_oid = sOrder_Code;
                string key11 = sKey;
                string remark1 = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                string remark2 = "attach";
                // If the payment has no number, a fallback is built as the yyyyMMdd date, then the
                // merchant ID, then the HHmmss time, all from one DateTime.Now reading.
                if (v_oid == null || v_oid.Equals(""))
                {
                    DateTime Now = DateTime.Now;
                    string str_Date = Now.ToString("yyyyMMdd");
                    string str_Time = Now.ToString("HHmmss");
                    v_oid = str_Date + v_mid + str_Time;
                }
                // The values are joined with no separators in this exact order: amount, currency,
                // order id, merchant id, return URL, key. For example, "12.50" + "CNY" + order +
                // merchant + URL + key.
                string v_md5Str = v_amount + v_moneytype + v_oid + v_mid + v_url + key11;
                v_md5info = FormsAuthentication.HashPasswordForStoringInConfigFile(v_md5Str, "md5").ToUpper();
                sHiddenValue.Append("<input type='hidden' name='v_md5info' value='" + v_md5info + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='v_mid' value='" + v_mid + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='v_oid' value='" + v_oid + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='v_amount' value='" + v_amount + "' >\n");
                sHiddenValue.Append("<input type='hidden' name='v_moneytype' value='" + v_moneytype + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='v_url' value='" + v_url + "'>\n");
                // remark1 carries the passthrough string, HTML-encoded because it contains posted
                // values.
                sHiddenValue.Append("<input type='hidden' name='remark1' value='" + HtmlAttr(remark1) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='remark2' value='" + remark2 + "'>\n");
                // The receiver and orderer contact fields are sent empty.
                sHiddenValue.Append("<input type='hidden' name='v_rcvname' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_rcvaddr' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_rcvtel' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_rcvpost' value='' >\n");
                sHiddenValue.Append("<input type='hidden' name='v_rcvemail' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_rcvmobile' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_ordername' value='' >\n");
                sHiddenValue.Append("<input type='hidden' name='v_orderaddr' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_ordertel' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_orderpost' value='' >\n");
                sHiddenValue.Append("<input type='hidden' name='v_orderemail' value=''>\n");
                sHiddenValue.Append("<input type='hidden' name='v_ordermobile' value=''>\n");
                break;
            #endregion
            #region 财付通接口
            case 4:
                // PayClass 4 signs an alphabetically ordered name=value string with the key last,
                // through GetMD5.
                PayInterFace = "https://www.tenpay.com/cgi-bin/med/show_opentrans.cgi"; //接口地址
                string sp_Bargainor_ID = sAccount;////商户注册时提供的商户号，如1001
                int cmdno = 12;                      //商户操作命令,此值固定为12
                int encode_type = 1;                 //签名验证串编码方式,此值固定为1,其他值非法
                string desc = "caption";          //商品信息，如定单号、物品的名称及数量等
                string Mch_name = sOrder_Code;            //商户名称
                // The amount is converted to an integer count of hundredths, so 12.5 becomes 1250.
                int price = Convert.ToInt32((Convert.ToDecimal(truePay) * 100)); //商户商品总价,其他格式非法,单位为分
                int mch_type = 1;                    //商户模式,固定为1,其它值非法
                int need_buyerinfo = 2;              //是否需要用户填写物流信息,固定为2,其它值非法
                string mch_vno = payplatinfo.SellerEmail;             //商户物流单号（点卡时表示用户QQ）
                string transport_desc = "physical distribution";            //物流费用说明
                int tenpayVersion = 2;                     //版本号固定为2；其它值非法
                int transport_fee = 0;               //商户物品总的物流费用 
                // Drops the first two characters of the order code. A code shorter than two
                // characters makes Substring throw ArgumentOutOfRangeException, and a code of
                // exactly two characters gives an empty bill number.
                string Bill_no = sOrder_Code.Substring(2);     //商户定单号(唯一)
                string key1 = sKey;
                string pri = http + "User/Game/ReturnCFT.aspx"; //接收财付通返回结果的URL,商户自行增加处理函数

                string mch_returl = pri;                                          //商户处理入账的url
                string show_url = "www.tenpay.com";                            //物品展示网址
                string attach = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;  //备注信息(可选)
                // appendParam skips empty values, so the posted fields must match the non-empty
                // parameters signed here. mch_vno is signed and posted as Bill_no.
                string papering = "";
                papering = appendParam(papering, "attach", attach);
                papering = appendParam(papering, "chnid", sp_Bargainor_ID);
                papering = appendParam(papering, "cmdno", cmdno.ToString());
                papering = appendParam(papering, "encode_type", encode_type.ToString());
                papering = appendParam(papering, "mch_desc", desc);
                papering = appendParam(papering, "mch_name", Mch_name);
                papering = appendParam(papering, "mch_price", price.ToString());
                papering = appendParam(papering, "mch_returl", mch_returl);
                papering = appendParam(papering, "mch_type", mch_type.ToString());
                papering = appendParam(papering, "mch_vno", Bill_no);
                papering = appendParam(papering, "need_buyerinfo", need_buyerinfo.ToString());

                papering = appendParam(papering, "seller", cancel);
                papering = appendParam(papering, "show_url", show_url);
                papering = appendParam(papering, "transport_desc", transport_desc);
                papering = appendParam(papering, "transport_fee", transport_fee.ToString());
                papering = appendParam(papering, "version", tenpayVersion.ToString());
                papering = appendParam(papering, "key", key1);
                // MD5Pay was declared in the PayClass 1 section. All switch sections share one
                // scope in C#, so the name is reused here and is assigned before it is read.
                MD5Pay = GetMD5(papering);
                sHiddenValue.Append("<input type='hidden' name='version' value='" + tenpayVersion + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='seller' value='" + cancel + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mch_desc' value='" + desc + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='chnid' value='" + sp_Bargainor_ID + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='cmdno' value='" + cmdno + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='encode_type' value='" + encode_type + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mch_name' value='" + Mch_name + "' >\n");
                sHiddenValue.Append("<input type='hidden' name='mch_price' value='" + price + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mch_vno' value='" + Bill_no + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='transport_desc' value='" + transport_desc + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='transport_fee' value='" + transport_fee + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='need_buyerinfo' value='" + need_buyerinfo + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mch_type' value='" + mch_type + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mch_returl' value='" + mch_returl + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='show_url' value='" + show_url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='attach' value='" + HtmlAttr(attach) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sign' value='" + MD5Pay + "'>\n");
                break;
            #endregion
            #region 易宝接口
            case 5:
                // PayClass 5 builds no signature in this page. An external helper returns a
                // complete request URL built from these values.
                string keyValue = sKey;
                string merchantId = sAccount;
                string OnlyNo = sOrder_Code;
                string pMoneyPay = truePay.ToString("f2");
                string currency = "CNY";
                string orderId1 = sOrder_Code;
                string orderId2 = sOrder_Code;
                string ralvatecProductName = "miaoshu";
                string callback = http + "User/Game/ReturnRalvatec.aspx";
                string urlFlag = "0";

                string ralvatecRemark1 = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                string ralvatecRemark2 = "";
                string month = "0";
                //HttpStr用于生成if格式定单信息，
                //参数由调用则传入，最终返回带信息的url,前台直接用从服务器端获得的值redirect即可
                string HttpStr = com.ralvatec.Buy.CreateBuyUrl(merchantId
                                             , keyValue
                                             , OnlyNo
                                             , pMoneyPay
                                             , currency
                                             , orderId1
                                             , orderId2
                                             , ralvatecProductName
                                             , callback
                                             , urlFlag
                                             , ralvatecRemark1
                                             , ralvatecRemark2
                                             , month);
                // The returned URL becomes both the form action and the encoded hidden field
                // httpCode.
                sHiddenValue.Append("<input type='hidden' name='httpCode' value='" + HtmlAttr(HttpStr) + "'>\n");
                PayInterFace = HttpStr;
                break;
            #endregion
            #region 51SDK接口
            case 6:
                /*
                customerid：www.51sdk.com提供的用户id
                sdcustomno： 用户订单号，由用户自动生成，不可重复
                 ordermoney： 支付金额，如一元就填1
                cardno： 面值编号
                faceno：面值，其中电信可选：30 50 100 整数，连通可选：20 30 50 100 整数，移动可选：10 20 30 50 100 (可跨网类型，面值有特殊要求)
                cardnum： 卡号
                 cardpass：密码
                noticeurl： 处理结果通知地址
                Remarks：     备注
                 sign： md5校验码,md5格式为：customerid=XXX&sdcustomno=YYY&noticeurl=ZZZ&mark=WWW&key=SDKKEY
                 */
                PayInterFace = "pay51.aspx";
                // PayClass 6 posts to the local page pay51.aspx, forwarding the card data typed
                // into the previous form.
                string customerid = sAccount;
                string sdcustomno = sOrder_Code;
                string ordermoney = truePay.ToString("f2");
                string faceno = Request.Form["faceno"];
                // cardno is the first three characters of the posted faceno. A missing faceno, or
                // one shorter than three characters, throws here.
                string cardno = faceno.Substring(0, 3);
                string cardnum = Request.Form["cardnum"];
                string cardpass = Request.Form["CardPwd"];
                string noticeurl = http + "User/Game/ReturnWy.aspx";
                string Remarks = "test";
                string MRAK = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                string key2 = sKey;
                // The signed string follows the customerid, sdcustomno, noticeurl, mark, key
                // format described in the block comment above. The amount and card details are not
                // part of it.
                string md5 = "customerid=" + customerid + "&sdcustomno=" + sdcustomno + "&noticeurl=" + noticeurl + "&mark=" + MRAK + "&key=" + key2;
                MD5Pay = GetMD5(md5);
                // The card number and password are passed on as hidden fields, HTML-encoded
                // because they come from the request.
                sHiddenValue.Append("<input type='hidden' name='customerid' value='" + customerid + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sdcustomno' value='" + sdcustomno + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ordermoney' value='" + ordermoney + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='cardno' value='" + HtmlAttr(cardno) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='faceno' value='" + HtmlAttr(faceno) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='cardnum' value='" + HtmlAttr(cardnum) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='cardpass' value='" + HtmlAttr(cardpass) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='noticeurl' value='" + noticeurl + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='remarks' value='" + Remarks + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='mark' value='" + HtmlAttr(MRAK) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sign' value='" + MD5Pay + "'>\n");
                break;
            #endregion

            #region 一卡创联接
            case 7:
                // PayClass 7 posts to the local page PayYeeCard.aspx and computes no signature
                // here. Card amount, number, password and channel come from the posted form.
                PayInterFace = "PayYeeCard.aspx";
                string p0_Cmd = "ChargeCardDirect";
                string p1_MerId = sAccount;
                string p2_Order = sOrder_Code;
                string mp3_Amt = truePay.ToString("f2");
                string p4_verifyAmt = "true";
                string p5_Pid = sOrder_Code;
                string p6_Pcat = "cardpay";
                string p7_Pdesc = "card";
                //此参数官方建议为支付完成时跳转网址
                string p8_Url = http + "User/Game/ReturnRalvaTecCard.aspx";
                // pa_MP carries the same passthrough string as the other branches.
                string pa_MP = PayPlatid + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                string pa7_cardAmt = Request.Form["cardAmt"];
                string pa8_cardNo = Request.Form["cardno"];
                string pa9_cardPwd = Request.Form["cardpwd"];
                string pd_FrpId = Request.Form["FrpId"];
                string pr_NeedResponse = "0";
                string pz_userId = "";
                string pz1_userRegTime = "";
                sHiddenValue.Append("<input type='hidden' name='p0_Cmd' value='" + p0_Cmd + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p1_MerId' value='" + p1_MerId + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p2_Order' value='" + p2_Order + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p3_Amt' value='" + mp3_Amt + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p4_verifyAmt' value='" + p4_verifyAmt + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p5_Pid' value='" + p5_Pid + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p6_Pcat' value='" + p6_Pcat + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p7_Pdesc' value='" + p7_Pdesc + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='p8_Url' value='" + p8_Url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pa_MP' value='" + HtmlAttr(pa_MP) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pa7_cardAmt' value='" + HtmlAttr(pa7_cardAmt) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pa8_cardNo' value='" + HtmlAttr(pa8_cardNo) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pa9_cardPwd' value='" + HtmlAttr(pa9_cardPwd) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pd_FrpId' value='" + HtmlAttr(pd_FrpId) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pr_NeedResponse' value='" + pr_NeedResponse + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pz_userId' value='" + pz_userId + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pz1_userRegTime' value='" + pz1_userRegTime + "'>\n");
                break;
            #endregion
            #region 一网一起富接口
            case 8:
                // PayClass 8 delegates signing to a Pay15173 object and posts to the local page
                // Pay15173.aspx.
                PayInterFace = "Pay15173.aspx";
                string v_Bargainor_ID = sAccount;
                string v_key = sKey;
                string v_return_url = http + "User/Game/ReturnYwyqs.aspx";
                string v_select_url = v_return_url;
                string v_banner_url = v_return_url;
                // The constructor takes the merchant id, key, return URL and select URL. The
                // properties set below all feed GetPaySign, so they must be assigned before that
                // call.
                bottom_interface.web.Pay15173 Submit = new bottom_interface.web.Pay15173(v_Bargainor_ID, v_key, v_return_url, v_select_url);
                string v_Sp_billno = sOrder_Code;//商户系统订单号
                Submit.Sp_billno = v_Sp_billno;
                EvreTix.BLL.B_PayPlat PayPlatB = new EvreTix.BLL.B_PayPlat();
                // The pay type comes from the platform named by the posted payPlatID, not from the
                // payment's PayPlatid. Convert.ToInt32 turns a missing value into 0, and the
                // attach string also starts with this posted value.
                string mpaa = Request.Form["payPlatID"];
                Submit.Pay_type = PayPlatB.GetPayPlatByid(Convert.ToInt32(mpaa)).payType;

                Submit.Ka_type1 = Request.Form["faceno"];
                Submit.Ka_number1 = Request.Form["cardnum"];
                Submit.Ka_password1 = Request.Form["CardPwd"];
                // Formatting with f2 and parsing back rounds the amount to two decimals before it
                // is signed and posted.
                Submit.Total_fee = Convert.ToDecimal(truePay.ToString("f2"));
                Submit.Attach = mpaa + "{payonleysplit}" + gId + "{payonleysplit}" + aId + "{payonleysplit}" + gameNum + "{payonleysplit}" + giftpoint;
                Submit.Zidy_code = "zidycode";
                sHiddenValue.Append("<input type='hidden' name='bargainor_id' value='" + v_Bargainor_ID + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='sp_billno' value='" + v_Sp_billno + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='total_fee' value='" + Submit.Total_fee + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='pay_type' value='" + Submit.Pay_type + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='return_url' value='" + v_return_url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='select_url' value='" + v_select_url + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ka_type1' value='" + HtmlAttr(Submit.Ka_type1) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ka_number1' value='" + HtmlAttr(Submit.Ka_number1) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='ka_password1' value='" + HtmlAttr(Submit.Ka_password1) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='attach' value='" + HtmlAttr(Submit.Attach) + "'>\n");
                sHiddenValue.Append("<input type='hidden' name='zidy_code' value='" + Submit.Zidy_code + "'>\n");
                // GetPaySign is called last, after every property it may use has been set.
                sHiddenValue.Append("<input type='hidden' name='sign' value='" + Submit.GetPaySign() + "'>\n");
                break;
            #endregion
            default:
                // Unknown PayClass values only produce an error message, and sHiddenValue stays
                // empty.
                EvreTix.Common.function.WriteErrMsg("<li>选择的支付平台未集成，请重新选择另外的支付平台！</li>");
                break;
        }
        // The form action is attribute-encoded because PayClass 5 puts a generated URL there.
        string sHtml_def = "<form method=\"post\" onsubmit=\"return true;\" action=\"" + HtmlAttr(PayInterFace) + "\" id=\"form2\" >";
        // The cancel and back buttons navigate with JavaScript. UrlArg is used because each value
        // ends up inside a single-quoted script string within a double-quoted attribute, and
        // "&amp;" is the HTML-escaped form of & inside that attribute.
        string sHtml_end = "<input type=\"submit\" id=\"submit\" value=\"确认支付\" >  <input type=\"button\" class=\"inputbutton\" id=\"Cancel\" value=\"取消支付\" onclick=\"window.location.href='/User/Game/Payment.aspx?GameUser="
                           + UrlArg(gameNum) + "'\" /><input type=\"button\" class=\"inputbutton\" id=\"back\" value=\" 返回支付\" onclick=\"window.location.href='/User/Game/Default.aspx?gID="
                           + UrlArg(gId) + "&amp;aID=" + UrlArg(aId)
                           + "'\"/></form>";

        // The hidden inputs sit between the opening form tag and the buttons.
        string str = sHtml_def + sHiddenValue.ToString() + sHtml_end;

        // Label.Text is rendered without HTML encoding, so this markup appears as a working form.
        // That is why each request-derived value was encoded when it was inserted.
        LblHiddenValue.Text = str;
        EvreTix.BLL.B_Game bgame = new EvreTix.BLL.B_Game();
        EvreTix.BLL.B_Game_Area bgame_area = new EvreTix.BLL.B_Game_Area();
        // Rows[0] requires the game search to return at least one row; an empty result throws.
        DataTable dt = bgame.searchGame(Convert.ToInt32(gId));
        gameName.Text = dt.Rows[0]["gameName"].ToString(); ;
        EvreTix.Model.M_Game_Area info = bgame_area.searchGArea(Convert.ToInt32(aId));
        areaName.Text = info.AreaName;
        // gameNum comes from the request, so it is HTML-encoded; the other labels come from stored
        // records.
        GameNum.Text = HttpUtility.HtmlEncode(gameNum);
        LblPayPlatform.Text = payplatinfo.PayPlatName;
        LblOid.Text = paymentinfo.PaymentNum;
        // Uses the default decimal format, so 12.50 is shown as "12.50 元".
        LblPayMoney.Text = truePay + " 元";
    }
    /// <summary>
    /// Appends "name=value" to returnStr, adding "&amp;" only when returnStr is already non-empty;
    /// an empty value adds nothing at all. For example, ("", "a", "1") gives "a=1", ("a=1", "b",
    /// "") stays "a=1", and ("a=1", "c", "3") gives "a=1&amp;c=3". A null value is not equal to "",
    /// so it adds the name with nothing after "=".
    /// </summary>
    private string appendParam(string returnStr, string paramId, string paramValue)
    {
        if (returnStr != "")
        {
            if (paramValue != "")
            {
                returnStr += "&" + paramId + "=" + paramValue;
            }
        }
        else
        {
            if (paramValue != "")
            {
                returnStr = paramId + "=" + paramValue;
            }
        }
        return returnStr;
    }

    /// <summary>
    /// Values go into single-quoted attributes, so the apostrophe is forced to &amp;#39; on top of
    /// HtmlEncode. Null becomes an empty string.
    /// </summary>
    private static string HtmlAttr(string value)
    {
        return HttpUtility.HtmlEncode(value ?? "").Replace("'", "&#39;");
    }

    /// <summary>
    /// URL-encodes in the page's response encoding so non-ASCII text becomes the same bytes the
    /// page uses. The apostrophe becomes %27 because the result sits inside a single-quoted script
    /// string. Null becomes an empty string.
    /// </summary>
    private string UrlArg(string value)
    {
        return HttpUtility.UrlEncode(value ?? "", Response.ContentEncoding).Replace("'", "%27");
    }


    /// <summary>
    /// Performs a GET on strUrl with a timeout in milliseconds and decodes the body with
    /// EnCodeType. With enterType 1 each line ends in "\r\n"; any other value joins the lines with
    /// no breaks, because ReadLine strips line terminators.
    /// </summary>
    public string GetRequestString(string strUrl, int timeout, int enterType
                            , System.Text.Encoding EnCodeType)
    {
        string strReturn;
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
            request.Timeout = timeout;
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream datastream = response.GetResponseStream();
            StreamReader reader = new StreamReader(datastream, EnCodeType);
            StringBuilder strbuff = new StringBuilder();
            // Peek returns -1 once the stream is exhausted, which ends the loop.
            while (-1 != reader.Peek())
            {
                strbuff.Append(reader.ReadLine());
                if (enterType == 1)
                {
                    strbuff.Append("\r\n");
                }
            }
            strReturn = strbuff.ToString();
        }
        catch (Exception ex)
        {
            // Any failure, including a timeout or an HTTP error status, is returned as text with a
            // prefix instead of being thrown, so callers must inspect the string.
            strReturn = "请求错误：" + ex.Message;
        }
        return strReturn;
    }

    /// <summary>
    /// Hashes the GB2312 bytes of encypStr with MD5. BitConverter gives hyphen-separated byte
    /// pairs, and removing the hyphens and uppercasing leaves 32 hex characters.
    /// </summary>
    private static string GetMD5(string encypStr)
    {
        string retStr;
        //创建md5对象
        MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

        byte[] inputBye;
        byte[] outputBye;

        //使用GB2312编码方式把字符串转化为字节数组．
        inputBye = System.Text.Encoding.GetEncoding("GB2312").GetBytes(encypStr);
        outputBye = m5.ComputeHash(inputBye);

        // BitConverter.ToString writes each byte as two hex digits separated by hyphens, which the
        // next line removes.
        retStr = System.BitConverter.ToString(outputBye);
        retStr = retStr.Replace("-", "").ToUpper();
        return retStr;
    }
}

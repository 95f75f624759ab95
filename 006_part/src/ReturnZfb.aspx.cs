/*
 * Handles the return request from a payment gateway and records the outcome for a game recharge
 * order. The order number, price, notify id and a body field are read from the query string. The
 * body carries the platform id, a flag, the area id and the member id, joined by a separator. The
 * request is checked twice: the gateway is queried with the notify id, and an MD5 signature is
 * rebuilt over the sorted parameters plus the platform key. Depending on the result, the payment
 * and game pay records are marked paid or deleted; a first success may queue the area's SQL and
 * sets the hidden flag through GetHidden.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Model;
using System.Security.Cryptography;
using EvreTix.Common;
using System.IO;
using System.Net;
using System.Text;

public partial class User_Game_ReturnZfb : System.Web.UI.Page
{

    B_PayPlat bll = new B_PayPlat();
    B_Payment pay = new B_Payment();
    /// <summary>
    /// Replaced in Page_Load by the platform loaded by id; its name is shown in LblPlat.
    /// </summary>
    M_PayPlat plat = new M_PayPlat();
    B_GM_Pay b_GM_Pay = new B_GM_Pay();
    B_Game_Area b_Game_Area = new B_Game_Area();
    /// <summary>
    /// Overwritten by the order lookup in Page_Load; this is the record that receives the paid
    /// status and hidden flag.
    /// </summary>
    M_GM_Pay m_GM_Pay = new M_GM_Pay();
    B_Game gll = new B_Game();

    protected void Page_Load(object sender, EventArgs e)
    {

        #region 取参数
        // DelStr strips separators, quotes and spaces, so the cleaned order number is the one used
        // for every lookup below.
        string roderid = DelStr(Request.QueryString["out_trade_no"]);//商家订单号

        // Only used for display unless verification succeeds, in which case it is replaced by the
        // stored amount.
        string money = DelStr(Request.QueryString["price"]);//支付金额

        string notify_id = Request.QueryString["notify_id"];  //反馈编号

        string returnstr = Request.QueryString["body"];  //充值标记

        #endregion

        string Stat = "";//状态

        string _input_charset = "gb2312";

        string appstr = returnstr; //充值标记
        // A missing body makes Split throw on null. Fewer than four parts, or non-numeric ids,
        // make the indexing or Convert.ToInt32 throw. In each case the page fails before any
        // record is read or changed.
        string[] strArr = appstr.Split(new string[] { "{payonleysplit}" }, StringSplitOptions.None); //按照分割符{payonleysplit}分割
        
        int pid = Convert.ToInt32(strArr[0]);//支付平台ID
        int isshow = Convert.ToInt32(strArr[1]);//是否是状态1 
        int aid = Convert.ToInt32(strArr[2]);//区域ID
        string ugid = (strArr[3]);//要充值的会员ID
        // The GM id is passed to GetHidden so the hidden-flag counts are limited to this area and
        // game.
        int gmid = b_Game_Area.getGMIDByAreaID(aid);

        plat = bll.GetPayPlatByid(pid);
        string partner = plat.AccountID; //合作ID
        string validkey = plat.MD5Key;//交易安全检验码

        //使用付款成功通知ID通知支付宝
        string verifyUrl = System.Configuration.ConfigurationManager.AppSettings["ReturnZfb.verifyUrl"] ?? "http://notify.alipay.com/trade/notify_query.do?";
        string partnerid = partner;  //合作ID

        string veryfystr = verifyUrl + "&partner=" + partnerid + "&notify_id=" + Request.QueryString["notify_id"];

        // Timeout is in milliseconds, so 120000 waits up to two minutes. Only "true" and "false"
        // are acted on. Any failure returns the error text instead, which matches neither and ends
        // in the plain failure branch.
        var verityResult = Get_Http(veryfystr, 120000);
        var coll = Request.QueryString;
        var requestitem = coll.AllKeys;

        // Keys are sorted by ordinal value so the signed string has a fixed order, for example
        // price, body, sign becomes body, price, sign.
        requestitem = BubbleSort(requestitem);

        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < requestitem.Length; i++)
        {
            // Empty values and the sign fields themselves are left out of the signed string.
            if (Request.QueryString[requestitem[i]] != "" && requestitem[i] != "sign" && requestitem[i] != "sign_type")
            {
                // Pairs are joined with '&', with none added at the final index. For example,
                // sorted keys a=1, b= (empty), c=3 give "a=1&c=3".
                if (i == requestitem.Length - 1)
                {
                    sb.Append(requestitem[i] + "=" + Request.QueryString[requestitem[i]]);
                }
                else
                {
                    sb.Append(requestitem[i] + "=" + Request.QueryString[requestitem[i]] + "&");
                }


            }

        }
        // The platform key is appended directly, with no separator, before hashing.
        sb.Append(validkey);
        // Uses the lowercase-hex overload. The comparison with sign below is an exact,
        // case-sensitive string match.
        string mysign = GetMD5(sb.ToString(), _input_charset);
        //notiy_id的接口有效性验证 返回的结果集：true（正确的信息）false（请检查防火墙或者是服务器阻止端口问题以及验证时间是否超过一分钟）
        string sign = Request.QueryString["sign"];
        Stat = "支付失败";

        // Both records are looked up by the cleaned order number. The branches below read their
        // fields directly.
        m_GM_Pay = b_GM_Pay.GetPayBypmn(roderid);

        M_Payment model = pay.GetPaymentByName(roderid);

        bool isNewPay = false;
        if (mysign == sign && verityResult == "true")
        {
            // isNewPay is true only when the payment was not already paid. A repeated return for
            // the same order still updates both records, but skips the auto-open step.
            isNewPay = model.Status != 1;
            // The shown amount switches to the stored MoneyTrue with two decimals, for example 50
            // becomes "50.00". The price from the query string is not trusted here.
            money = model.MoneyTrue.ToString("f2");
            //付款完成后，支付宝系统发送该交易状态通知
            model.Status = 1;
            model.PlatformInfo = "支付宝即时到账";

            model.SuccessTime = DateTime.Now;
            pay.Update(model);
            Stat = "成功";

            m_GM_Pay.Status = 1;
            // GetHidden returns 1 or 0 from the area's hiding rules.
            m_GM_Pay.IsHidden = GetHidden(aid, gmid);
            b_GM_Pay.InsertUpdate(m_GM_Pay);

        }
        else if (mysign == sign && verityResult == "false" && model.Status != 1)
        {
            // Reached only when the signature matches, the gateway says "false" and the order is
            // unpaid. Both records are then deleted; any other mismatch changes nothing.
            Stat = "支付失败";
            pay.Del(model.PaymentID);
            b_GM_Pay.GetDelete(m_GM_Pay.PayID);
        }
        else
        {
            Stat = "支付失败";
        }

        //*********************************判断是否游戏开区条件自动开区****************************************

        #region 根据配置情况，把游戏SQL写入游戏服务器SQL表
        if (m_GM_Pay.Status == 1 && isNewPay) //只有在已支付的情况下，才能自动开区
        {

            B_Game_Area bai = new B_Game_Area();
            M_Game_Area mai = new M_Game_Area();

            mai = bai.searchGArea(aid);
            // PointMax is the threshold for both condition types. It is compared with the amount
            // for recharge and with the order's points for points.
            int Opencondition = mai.PointMax;

            int OpenConditionType = mai.Condition;
            switch (OpenConditionType)
            {
                case ((int)GameOpenConditionType.充值):
                    if (DataConverter.CLng(money) >= Opencondition)
                    {
                        #region 写入SQL
                        // Only a row with IsExecute 0 is inserted for the area. The SQL text is
                        // stored, not run, on this page.
                        B_GmSql b_gmsql = new B_GmSql();
                        M_GmSql m_gmsql = new M_GmSql();
                        m_gmsql.ExecuteGid = aid;
                        m_gmsql.ExecuteSql = mai.Sqlstr;
                        m_gmsql.IsExecute = 0;
                        b_gmsql.GetInsert(m_gmsql);
                        #endregion
                    }
                    break;
                case ((int)GameOpenConditionType.积分):

                    M_GM_Pay model_Points = new M_GM_Pay();
                    //获得此订单，及此订单的积分情况
                    model_Points = b_GM_Pay.GetPayBypmn(roderid);

                    int points = model_Points.Points;

                    if (DataConverter.CLng(points) >= Opencondition)
                    {
                        #region 写入SQL
                        B_GmSql b_gmsql = new B_GmSql();
                        M_GmSql m_gmsql = new M_GmSql();
                        m_gmsql.ExecuteGid = aid;
                        m_gmsql.ExecuteSql = mai.Sqlstr;
                        m_gmsql.IsExecute = 0;
                        b_gmsql.GetInsert(m_gmsql);
                        #endregion
                    }

                    break;
            }

        }
        #endregion
        #region 获得表单反馈显示在页面上
        LblPlat.Text = plat.PayPlatName;
        LblPayNum.Text = roderid;
        LblMoney.Text = money + "元";
        LblStatus.Text = Stat;
        #endregion
    }

    private int GetHidden(int areaID, int GMID)//游戏区域ID,运营游戏ID
    {     

        // GetHidden returns 1 only when every check below passes in turn; any failed check or
        // unparsable setting returns 0. It looks the area up again to find the game, then needs
        // the game's Doff column to be "1".
        int gid = b_Game_Area.searchGArea(areaID).gID; //gid
        DataTable dt = gll.searchGame(gid);
        if (dt != null && dt.Rows.Count > 0)
        {
            if (dt.Rows[0]["Doff"].ToString() == "1" ) //该游戏开启阴阳服
            {
                string XmlContent = b_Game_Area.searchGArea(areaID).Rules;
                string isopen = "";
                string ratio = "";
                string doff = "";
                string unit = "";
                string distance = "";
                string type = "";
                string degree = "";
                string money = "";

                bool flag = false;
                // Rules stored on the area take precedence, and the config file is read only when
                // they are empty. Null rules pass this test, make LoadXml throw inside
                // GetSingleNodefordb and come back as "", so flag stays false.
                if (XmlContent != "")
                {
                    //获取xml相应的节点值
                    isopen = GetSingleNodefordb(XmlContent, "isopen");
                    if (isopen == "open")
                    {
                        flag = true;
                        ratio = GetSingleNodefordb(XmlContent, "ratio");
                        doff = GetSingleNodefordb(XmlContent, "doff");
                        unit = GetSingleNodefordb(XmlContent, "unit");
                        distance = GetSingleNodefordb(XmlContent, "distance");
                        type = GetSingleNodefordb(XmlContent, "type");
                        degree = GetSingleNodefordb(XmlContent, "degree");
                        money = GetSingleNodefordb(XmlContent, "money");
                    }
                }
                else
                {
                    isopen = GetSingleNode("isopen");
                    if (isopen == "open")
                    {
                        flag = true;
                        ratio = GetSingleNode("ratio");
                        doff = GetSingleNode("doff");
                        unit = GetSingleNode("unit");
                        distance = GetSingleNode("distance");
                        type = GetSingleNode("type");
                        degree = GetSingleNode("degree");
                        money = GetSingleNode("money");
                    }
                }
                    if (flag)
                    {


                        this.b_GM_Pay.Select_Where("ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");

                        // time keeps DateTime.MinValue when the area has no hidden paid order. The
                        // elapsed time is then huge, so the doff check passes.
                        DateTime time = DateTime.MinValue; //最晚付款时间

                        var b_GM_Pay1 = this.b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                        if (b_GM_Pay1 != null)
                        {
                            b_GM_Pay1.DefaultView.Sort = "PayTime desc";  //desc倒序         
                            if (b_GM_Pay1.Rows.Count >= 1)
                            {
                                time = DataConverter.CDate(b_GM_Pay1.DefaultView[0]["PayTime"]);
                            }
                        }

                        int time1;
                        // doff is the minimum gap since the latest hidden order, counted in unit.
                        // A non-numeric doff returns 0.
                        if (!int.TryParse(doff, out time1)) return 0;
                        double time2 = 0;
                        // The negated gap moves the window start back from now, giving date4.
                        double time3 = 0 - time1;
                        DateTime date4 = DateTime.MinValue;//多少时间之前
                        if (unit != "")
                        {
                            switch (unit)
                            {
                                // "day" uses whole days, while the other units use fractional
                                // totals. An unknown unit leaves time2 at 0 and date4 at MinValue,
                                // so the check below fails for any non-negative doff. Example:
                                // doff 2, unit "hour", last hidden order 3.5 hours ago gives time2
                                // 3.5 > 2 and date4 two hours ago.
                                case "day":
                                    date4 = DateTime.Now.AddDays(time3);
                                    time2 = DateTime.Now.Subtract(time).Days;
                                    break;
                                case "hour":
                                    date4 = DateTime.Now.AddHours(time3);
                                    time2 = DateTime.Now.Subtract(time).TotalHours;
                                    break;
                                case "minute":
                                    date4 = DateTime.Now.AddMinutes(time3);
                                    time2 = DateTime.Now.Subtract(time).TotalMinutes;
                                    break;
                                case "sec":
                                    date4 = DateTime.Now.AddSeconds(time3);
                                    time2 = DateTime.Now.Subtract(time).TotalSeconds;
                                    break;
                            }
                        }
                        if (time2 > time1) //如果超过此订单多少时间
                        {
                            // Sums the amounts of unhidden paid orders inside the window from
                            // date4 to now. The bounds are written with DateTime.ToString, so they
                            // follow the current culture's date format.
                            var b_GM_Sz = this.b_GM_Pay.Select_Where("PayTime < '" + DateTime.Now.ToString() + "' and PayTime > '" + date4.ToString() + "' and ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "Money", "");
                            double money_ = 0;
                            if (b_GM_Sz != null && b_GM_Sz.Rows.Count > 0)
                            {
                                for (int i = 0; i < b_GM_Sz.Rows.Count; i++)
                                {
                                    money_ += (double)(b_GM_Sz.Rows[i]["Money"]);
                                }

                            }
                            double money__ = DataConverter.CDouble(money);
                            // The configured money is a minimum. For example, a setting of 100
                            // passes when the window holds 120.
                            if (money__ <= money_) //距离此时此刻间设置的时间内收到的费用大于设置的费用
                            {

                                var Views1 = this.b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");

                                // distance is always counted in days, whatever unit says.
                                double time5 = 0 - DataConverter.CDouble(distance);
                                DateTime dt1 = DateTime.Now.AddDays(time5);
                                DataRow[] drip = Views1.Select("PayTime<'" + DateTime.Now.ToString() + "' and PayTime>'" + dt1.ToString() + "'");
                                int degreeNum;
                                if (!int.TryParse(degree, out degreeNum)) return 0;
                                // Hidden paid orders within those days must be fewer than degree.
                                // A non-numeric degree returns 0.
                                if (drip.Length < degreeNum)
                                {

                                    double ratios;
                                    if (XmlContent != null && XmlContent != "")
                                    {
                                        // ratio is a percentage, so "30" becomes 0.3.
                                        ratios = DataConverter.CDouble(GetSingleNodefordb(XmlContent, "ratio")) / 100;
                                    }
                                    else
                                    {
                                        ratios = DataConverter.CDouble(GetSingleNode("ratio")) / 100;
                                    }
                                    double a = DataConverter.CDouble(b_GM_Pay.isHidden(GMID, areaID));
                                    double b = DataConverter.CDouble(b_GM_Pay.success(GMID, areaID));
                                    double num;
                                    // If either value is zero, num is 0. Any positive ratio then
                                    // returns 1.
                                    if (b == 0 || a == 0)
                                    {
                                        num = 0;
                                    }
                                    else
                                    {
                                        num = a / b;
                                    }
                                    // Example: a=2 and b=10 give num 0.2. A ratio of 0.3 is
                                    // greater, so the order is hidden.
                                    if (ratios > num)
                                    {
                                        return 1;
                                    }

                                }

                            }
                        }
                    }
                }
            }

        return 0;
    }

    private string DelStr(string str)
    {
        // Null or empty input becomes "", so callers always get a string.
        if (string.IsNullOrEmpty(str))
            str = "";

        str = str.Replace(";", "");
        str = str.Replace("'", "");
        str = str.Replace("&", "");
        str = str.Replace(" ", "");
        // Also removes the full-width space.
        str = str.Replace("　", "");
        // "%20" is removed before the single "%", so "a%20b" becomes "ab" rather than "a20b".
        str = str.Replace("%20", "");
        str = str.Replace("--", "");
        str = str.Replace("==", "");
        str = str.Replace("<", "");
        str = str.Replace(">", "");
        str = str.Replace("%", "");

        return str;
    }

    public static string GetMD5(string encypStr)
    {
        string retStr;
        // Hashes the gb2312 bytes. BitConverter gives dashed hex, and removing the dashes leaves
        // 32 uppercase characters.
        MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

        byte[] inputBye;
        byte[] outputBye;

        //创建 MD5 

        inputBye = System.Text.Encoding.GetEncoding("gb2312").GetBytes(encypStr);
        outputBye = m5.ComputeHash(inputBye);

        retStr = System.BitConverter.ToString(outputBye);
        retStr = retStr.Replace("-", "").ToUpper();
        return retStr;
    }

    /// <summary>
    /// 生成MD5摘要
    /// </summary>
    /// <param name="s">原始值</param>
    /// <param name="_input_charset">编码格式</param>
    /// <returns></returns>
    public static string GetMD5(string s, string _input_charset)
    {
        // Each byte becomes lowercase hex padded to two digits, for example 0x0A becomes "0a". The
        // 32-character result differs only in case from the other overload.
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] t = md5.ComputeHash(System.Text.Encoding.GetEncoding(_input_charset).GetBytes(s));
        StringBuilder sb = new StringBuilder(32);
        for (int i = 0; i < t.Length; i++)
        {
            sb.Append(t[i].ToString("x").PadLeft(2, '0'));
        }
        return sb.ToString();
    }

    /// <summary>
    /// 冒泡法排序
    /// </summary>
    ///<param name="r">要排序的数组</param>
    /// <returns></returns>
    public static string[] BubbleSort(string[] r)
    {
        // Sorts the array in place and returns the same array. Each pass bubbles the smallest
        // remaining value from the end down to index I. An ordinal comparison puts "B" (66) before
        // "a" (97). A pass with no swaps ends the sort early.
        int I, j;
        string temp;
        bool flag;
        for (I = 0; I < r.Length; I++)//最多做R.Length-1趟排序
        {
            flag = false; //初始标志位为假，还没有排序
            for (j = r.Length - 2; j >= I; j--)
            {
                //对当前无序区R[I..R.Length-1]排序
                if (string.CompareOrdinal(r[j + 1], r[j]) < 0)
                {  //交换
                    temp = r[j + 1];
                    r[j + 1] = r[j];
                    r[j] = temp;
                    flag = true; //有交换时，标志位为真
                }
            }
            if (!flag) break;//本趟排序未发生交换，提前终止算法
        }
        return r;
    }

    /// <summary>
    /// 获取网页内容
    /// </summary>
    /// <param name="a_strUrl">网页地址</param>
    /// <param name="timeout">超时时间</param>
    /// <returns></returns>
    public string Get_Http(string a_strUrl, int timeout)
    {
        // Lines are joined without line breaks, so a body of "true\n" becomes "true". The response
        // is decoded with the system default encoding. Every exception is caught and turned into
        // the error-prefixed message, so callers never see a throw.
        string strResult;
        try
        {
            HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(a_strUrl);
            myReq.Timeout = timeout;
            using (HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse())
            using (Stream myStream = HttpWResp.GetResponseStream())
            using (StreamReader sr = new StreamReader(myStream, Encoding.Default))
            {
                StringBuilder strBuilder = new StringBuilder();
                // Peek returns -1 at the end of the stream, which ends the loop.
                while (-1 != sr.Peek())
                {
                    strBuilder.Append(sr.ReadLine());
                }

                strResult = strBuilder.ToString();
            }
        }
        catch (Exception exp)
        {
            strResult = "错误：" + exp.Message;
        }

        return strResult;
    }

    /// <summary>
    /// 获取GameConfig节点Nodetree的值
    /// </summary>
    /// <param name="Nodetree">要获取值的节点名称</param>
    /// <returns></returns>
    private string GetSingleNode(string Nodetree)
    {
        try
        {
            // The path is resolved relative to the page. A missing file, malformed XML or a
            // missing GameConfig child all land in the catch and give "". The file is read again
            // on every call.
            string filePath = Server.MapPath(@"../../config/GameConfig.config");
            string XmlContent = FileSystemObject.ReadFile(filePath);
            if (XmlContent != "")
            {
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(XmlContent);
                System.Xml.XmlNode Xtree = xml.SelectSingleNode("GameConfig");
                return Xtree.SelectSingleNode(Nodetree).InnerText;
            }
            return "";
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// 获取GameConfig节点Nodetree的值
    /// </summary>
    /// <param name="XmlContent">获取数据库里的XML内容</param>
    /// <param name="Nodetree">要获取值的节点名称</param>
    /// <returns></returns>
    private string GetSingleNodefordb(string XmlContent, string Nodetree)
    {
        try
        {
            // Parses the given XML on each call. Empty content gives "" directly, while null
            // content passes the test, makes LoadXml throw and is caught as "".
            string value = XmlContent;
            if (value != "")
            {
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(value);
                System.Xml.XmlNode Xtree = xml.SelectSingleNode("GameConfig");
                return Xtree.SelectSingleNode(Nodetree).InnerText;
            }
            return "";
        }
        catch (Exception)
        {
            return "";
        }
    }
}

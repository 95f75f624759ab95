/*
 * Handles the return request from the payment platform for a game top-up order. It reads the
 * posted order fields and loads the payment record and the game-pay record by order number. It
 * checks an upper-case MD5 of order number, status, amount, currency and the platform's MD5Key,
 * and requires the posted amount to equal the stored payment. A valid status "20" marks both
 * records paid once, with IsHidden chosen by GetHidden; any other valid status deletes both
 * records. Only when this request sets the game-pay Status to 1 can the area's SQL be queued, and
 * the labels are then filled.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using System.Xml;

public class User_Game_ReturnWYZX : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label LblPlat;
    protected Label LblPayNum;
    protected Label LblMoney;
    protected Label LblStatus;
    protected Literal LitLink;
    protected HtmlForm form1;

    B_PayPlat bll = new B_PayPlat();
    B_Payment pay = new B_Payment();
    M_PayPlat plat = new M_PayPlat();
    B_GM_Pay b_GM_Pay = new B_GM_Pay();
    B_Game_Area b_Game_Area = new B_Game_Area();
    M_GM_Pay m_GM_Pay = new M_GM_Pay();
    B_Game gll = new B_Game();
    /// <summary>
    /// Holds the order number shown in LblPayNum; it is set only in the success branch, so a failed
    /// return shows an empty order number.
    /// </summary>
    string v_oid = "";
    /// <summary>
    /// Result text for LblStatus, either "支付成功" or "支付失败".
    /// </summary>
    string Status = "";
    M_Payment pinfo = new M_Payment();
    /// <summary>
    /// 返回参数文档更新时间2007-11-8
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //取得加密前的字符串
        string v_oid = Request["v_oid"];          //它由字母、数字组成，最大长度30位
        string v_pstatus = Request["v_pstatus"];    //它由数字组成，长度1位
        string v_pstring = Request["v_pstring"];    //它是中文字符、数字、字母的混合体，最大长度256位
        string v_pmode = Request["v_pmode"];        //它是中文字符，最大长度16位
        string v_md5str = Request["v_md5str"];
        string v_amount = Request["v_amount"];      //订单支付金额
        string v_moneytype = Request["v_moneytype"];//支付币种类型 
        string remark1 = Request["remark1"];      //备注1
        string remark2 = Request["remark2"]; //备注2

        //取得订单，并获得判断是否已经返回
        m_GM_Pay = b_GM_Pay.GetPayBypmn(v_oid);
        // The payment looked up by order number supplies PayPlatID, which selects the platform
        // key, and MoneyPay, which the posted amount must match.
        pinfo = pay.GetPaymentByName(v_oid);

        #region 获取平台参数
        string str = remark1; 
        // remark1 is split on the literal "{payonleysplit}"; index 1 is parsed as an integer and
        // index 3 read, so fewer than four parts makes the indexing throw.
        string[] sourceB = str.Split(new string[] { "{payonleysplit}" }, StringSplitOptions.None);
        int paypid = pinfo.PayPlatID;
        int userid = Convert.ToInt32(sourceB[1]);
        int areaid = m_GM_Pay.AreaID;
        string paytype = sourceB[3];
        // GMID, derived from the area of the game-pay record, scopes every payment query inside
        // GetHidden.
        int GMID = b_Game_Area.getGMIDByAreaID(areaid);
        plat = bll.GetPayPlatByid(paypid);

        //取得支付平台MD5密钥
        string key = plat.MD5Key;
        //拼凑加密串
        string hmactext = v_oid + v_pstatus + v_amount + v_moneytype + key;
        // The hash is upper-cased and the comparison below is ordinal, so v_md5str must be sent as
        // upper-case hex to match.
        string hmac = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(hmactext, "md5").ToUpper();
        #endregion

        // Starting at 0 means a repeated notice for an order already paid leaves Status 0, so the
        // queueing step below does not run twice.
        m_GM_Pay.Status = 0;
        string PayMoney = "";
        // Both the signature and the amount must match; either mismatch falls to the final else
        // branch, which changes no records.
        if (hmac == v_md5str && DataConverter.CDecimal(v_amount) == pinfo.MoneyPay) //MD5密钥检查正确，金额与订单相符
        {//返回加密MD5串一致
            //商家自己的业务处理
            //根据返回状态码处理需要的业务，必须处理的状态码如下：
            if (v_pstatus.Equals("20")) //20(支付成功)
            {
                //支付成功商家自己的业务处理
                this.v_oid = v_oid; //商户订单号
                PayMoney = v_amount;
                Status = "支付成功";
                // Guards against updating an already paid payment when the platform sends the same
                // notice more than once.
                if (pinfo.Status != 1)
                {
                    pinfo.Status = 1;
                    pinfo.PlatformInfo = "网银在线即时到账";
                    pinfo.SuccessTime = DateTime.Now;
                    m_GM_Pay.Status = 1;
                    // IsHidden is computed before InsertUpdate, so GetHidden's counts of paid
                    // records do not yet include this payment.
                    m_GM_Pay.IsHidden = GetHidden(areaid, GMID);
                    pay.Update(pinfo);
                    b_GM_Pay.InsertUpdate(m_GM_Pay);
                }
            }
            else
            {
                Status = "支付失败";
                // A correctly signed notice with a status other than "20" removes both the payment
                // and the game-pay record.
                pay.Del(pinfo.PaymentID);
                b_GM_Pay.GetDelete(m_GM_Pay.PayID);
            }
        }
        else
        {
            Status = "支付失败";
        }

        //在确认处理完后 如果游戏需要 可将结果发送到游戏
        if (m_GM_Pay.Status == 1)
        {
            B_Game_Area bgm = new B_Game_Area();
            M_Game_Area mga = bgm.searchGArea(areaid);
            int Point = mga.PointMax;
            int Condition = mga.Condition;
            // Condition selects what is compared with the area's PointMax before the area's Sqlstr
            // is stored with IsExecute 0 for this area.
            switch (Condition)
            {
                // Compares the paid amount with PointMax; for example, PointMax 50 and a payment
                // of 100 queue the SQL, while a payment of 30 does not.
                case (int)GameOpenConditionType.充值: if (DataConverter.CLng(PayMoney) >= Point)
                    {
                        B_GmSql bg = new B_GmSql();
                        M_GmSql mg = new M_GmSql();
                        mg.ExecuteGid = areaid;
                        mg.ExecuteSql = mga.Sqlstr;
                        mg.IsExecute = 0;
                        bg.GetInsert(mg);
                    }
                    break;
                case (int)GameOpenConditionType.积分:
                    {
                        //获得该游戏已经成功支付的点数
                        M_GM_Pay _m_GM_Pay = b_GM_Pay.GetPayBypmn(v_oid);
                        int intTotalpoints = _m_GM_Pay.Points;
                        if (DataConverter.CLng(intTotalpoints) >= Point)
                        {
                            B_GmSql bg = new B_GmSql();
                            M_GmSql mg = new M_GmSql();
                            mg.ExecuteGid = areaid;
                            mg.ExecuteSql = mga.Sqlstr;
                            mg.IsExecute = 0;
                            bg.GetInsert(mg);
                        }
                    }
                    break;
            }
        }
        LblPlat.Text = plat.PayPlatName;
        LblPayNum.Text = this.v_oid;
        // On failure PayMoney stays empty, so the label shows only "元".
        LblMoney.Text = PayMoney + "元";
        LblStatus.Text = Status;
        LitLink.Text = "<a href=\"/User/Info/Payment.aspx\">查看在线支付记录</a>";
    }
    /// <summary>
    /// Returns 1 to mark the payment hidden, only when all of these hold: the game's Doff is "1",
    /// the rules are open, the elapsed time since the last hidden payment exceeds doff, the visible
    /// paid total in that window reaches money, the hidden payments in the last distance days
    /// number fewer than degree, and ratio/100 is above the current hidden/success share.
    /// </summary>
    private int GetHidden(int areaID, int GMID)
    {
        int gID = b_Game_Area.searchGArea(areaID).gID;
        DataTable dt = gll.searchGame(gID);
        if (dt != null && dt.Rows.Count > 0)
        {
            if (dt.Rows[0]["Doff"].ToString() == "1")
            {

                string str = b_Game_Area.searchGArea(areaID).Rules;
                string ratio = "";
                string doff = "";
                string unit = "";
                string distance = "";
                string type = "";
                string degree = "";
                string money = "";
                bool isopen = false;
                // Rules stored on the area take precedence; only when they are empty does the
                // shared config file supply the settings.
                if (str != "")
                {
                    string isopenSub = GetSingleNodefordb(str, "isopen");
                    if (isopenSub == "open")
                    {
                        isopen = true;
                        ratio = GetSingleNodefordb(str, "ratio");
                        doff = GetSingleNodefordb(str, "doff");
                        unit = GetSingleNodefordb(str, "unit");
                        distance = GetSingleNodefordb(str, "distance");
                        type = GetSingleNodefordb(str, "type");
                        degree = GetSingleNodefordb(str, "degree");
                        money = GetSingleNodefordb(str, "money");
                    }
                }
                else
                {
                    string isopenSub = GetSingleNode("isopen");
                    if (isopenSub == "open")
                    {
                        isopen = true;
                        ratio = GetSingleNode("ratio");
                        doff = GetSingleNode("doff");
                        unit = GetSingleNode("unit");
                        distance = GetSingleNode("distance");
                        type = GetSingleNode("type");
                        degree = GetSingleNode("degree");
                        money = GetSingleNode("money");
                    }
                }
                if (isopen)
                {
                    b_GM_Pay.Select_Where("ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                    // With no earlier hidden payment, lasttime stays MinValue, so the elapsed
                    // count is very large; the "sec" case caps it at int.MaxValue to fit an int.
                    DateTime lasttime = DateTime.MinValue;
                    DataTable dt1 = b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");

                    if (dt1 != null)
                    {
                        dt1.DefaultView.Sort = "PayTime desc";
                        if (dt1.Rows.Count >= 1)
                        {
                            lasttime = DataConverter.CDate(dt1.DefaultView[0]["PayTime"]);
                        }
                    }
                    int doffint;
                    // A missing or non-integer doff ends the check with 0 (not hidden).
                    if (!int.TryParse(doff, out doffint)) return 0;
                    int day = 0;
                    double filterday = 0 - doffint;
                    DateTime timenow = DateTime.MinValue; ;
                    // An empty or unrecognised unit leaves day at 0 and timenow at MinValue, so
                    // the test below passes only for a negative doff.
                    if (unit != "")
                    {
                        switch (unit)
                        {
                            case "day"://天
                                timenow = DateTime.Now.AddDays(filterday);
                                day = DateTime.Now.Subtract(lasttime).Days;
                                break;
                            case "hour": //小时
                                timenow = DateTime.Now.AddHours(filterday);
                                day = (int)DateTime.Now.Subtract(lasttime).TotalHours;
                                break;
                            case "minute": //分钟
                                timenow = DateTime.Now.AddMinutes(filterday);
                                day = (int)DateTime.Now.Subtract(lasttime).TotalMinutes;
                                break;
                            case "sec"://秒
                                timenow = DateTime.Now.AddSeconds(filterday);
                                day = (int)Math.Min(DateTime.Now.Subtract(lasttime).TotalSeconds, int.MaxValue);
                                break;
                        }
                    }
                    // Example: unit "hour", doff 24, last hidden payment 30 hours ago gives day 30
                    // > 24, and the window summed below is the last 24 hours.
                    if (day > doffint)
                    {
                        DataTable dt11 = b_GM_Pay.Select_Where("PayTime < '" + DateTime.Now.ToString() + "' and PayTime > '" + timenow.ToString() + "' and ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "Money", "");
                        double totalmoney = 0;
                        if (dt11 != null && dt11.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt11.Rows.Count; i++)
                            {
                                totalmoney += (double)dt11.Rows[i]["Money"];
                            }
                        }
                        // money is the minimum visible paid total in the window that allows
                        // hiding.
                        double mon = DataConverter.CDouble(money);
                        if (mon <= totalmoney)
                        {
                            DataTable dt2 = b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                            // distance is always counted in days, whatever unit says.
                            double filterdate = 0 - DataConverter.CDouble(distance);
                            DateTime terminaltime = DateTime.Now.AddDays(filterdate);
                            // Counts hidden paid records whose PayTime lies between now and
                            // distance days ago.
                            DataRow[] dr = dt2.Select("PayTime<'" + DateTime.Now.ToString() + "' and PayTime>'" + terminaltime.ToString() + "'");
                            int degreeNum;
                            // A missing or non-integer degree also yields 0; otherwise degree caps
                            // how many hidden payments that window may hold.
                            if (!int.TryParse(degree, out degreeNum)) return 0;
                            if (dr.Length < degreeNum)
                            {
                                double ratiodb = 0;
                                if (str != null && str != "")
                                {
                                    // ratio is read as a percentage from the same source chosen
                                    // earlier, so 10 becomes 0.10.
                                    ratiodb = DataConverter.CDouble(GetSingleNodefordb(str, "ratio")) / 100;
                                }
                                else
                                {
                                    ratiodb = DataConverter.CDouble(GetSingleNode("ratio")) / 100;
                                }
                                double hidden = DataConverter.CDouble(b_GM_Pay.isHidden(GMID, areaID));
                                double success = DataConverter.CDouble(b_GM_Pay.success(GMID, areaID));
                                double percentmax = 0;
                                // Guards the division; with no hidden or no successful payments
                                // the share is 0, so any positive ratio leads to hiding.
                                if (success == 0 || hidden == 0)
                                {
                                    percentmax = 0;
                                }
                                else
                                {
                                    percentmax = hidden / success;
                                }
                                // Example: ratio 0.10, hidden 3 and success 50 give a share of
                                // 0.06, so the payment is hidden and 1 is returned.
                                if (ratiodb > percentmax)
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
    /// <summary>
    /// 通过数据树形结构的名称获取当前节点的内容
    /// </summary>
    /// <param name="Nodetree">树形结构名称</param>
    /// <returns></returns>
    private string GetSingleNode(string Nodetree)
    {
        try
        {
            // The config path is resolved relative to the current request, two directories up.
            string config = System.Web.HttpContext.Current.Server.MapPath("../../config/GameConfig.config");
            string configContent = EvreTix.Common.FileSystemObject.ReadFile(config);
            // An empty file, a missing GameConfig root or node, or any read or parse error all
            // give "".
            if (configContent != "")
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(configContent);
                XmlNode xn = xd.SelectSingleNode("GameConfig");
                return xn.SelectSingleNode(Nodetree).InnerText;
            }
            else
            {
                return "";
            }
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Reads one child of the GameConfig root from an XML string; an empty string, invalid XML or a
    /// missing node gives "".
    /// </summary>
    private string GetSingleNodefordb(string XmlContent, string Nodetree)
    {
        try
        {
            string configContent = XmlContent;
            if (configContent != "")
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(configContent);
                XmlNode xn = xd.SelectSingleNode("GameConfig");
                return xn.SelectSingleNode(Nodetree).InnerText;
            }
            else
            {
                return "";
            }
        }
        catch (Exception)
        {
            return "";
        }
    }
}

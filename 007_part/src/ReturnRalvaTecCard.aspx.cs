/*
 * Handles the return callback of a card payment. It splits the passthrough parameter into platform
 * and area data and checks the callback signature with that platform's key. It then marks the
 * matching payment and game-payment records as paid or deletes them. On a first success it may
 * queue the area's stored SQL, and GetHidden sets the record's IsHidden flag from rules XML read
 * through the two node readers. The outcome is shown in four labels.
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
using System.Data.SqlClient;

using System.Xml;
using System.Configuration.Assemblies;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using com.ralvatec.cmbn;
public partial class User_Game_ReturnRalvaTecCard : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label LblPlat;
    protected Label LblPayNum;
    protected Label LblMoney;
    protected Label LblStatus;
    protected Literal LitLink;
    protected HtmlForm form1;

    /// <summary>
    /// Business-layer helpers shared by Page_Load and GetHidden; plat and m_GM_Pay are placeholders
    /// that Page_Load replaces with the records it loads.
    /// </summary>
    B_PayPlat bll = new B_PayPlat();
    B_Payment pay = new B_Payment();
    M_PayPlat plat = new M_PayPlat();
    B_GM_Pay b_GM_Pay = new B_GM_Pay();
    B_Game_Area b_Game_Area = new B_Game_Area();
    M_GM_Pay m_GM_Pay = new M_GM_Pay();
    B_Game gll = new B_Game();
    protected void Page_Load(object sender, EventArgs e)
    {
        String p9_MP = FormatQueryString.GetQueryString("p9_MP"); //获取p9_MP参数
        string p9_MULP = p9_MP;
        // p9_MP carries the order data joined by a literal separator, e.g.
        // "3{payonleysplit}12{payonleysplit}7{payonleysplit}50" gives platform 3, user 12, area 7
        // and amount "50". Fewer than four parts makes the indexing below throw.
        string[] payinformation = p9_MULP.Split(new string[] { "{payonleysplit}" }, StringSplitOptions.None);
        int plat_ID = Convert.ToInt32(payinformation[0]);
        int userID = Convert.ToInt32(payinformation[1]);
        int Area_ID = Convert.ToInt32(payinformation[2]);
        string amount = payinformation[3];
        int GMId = b_Game_Area.getGMIDByAreaID(Area_ID);
        plat = bll.GetPayPlatByid(plat_ID);
        // The platform record's key must be the one the callback was signed with, or
        // VerifyCallback reports an error.
        string key = plat.MD5Key; //支付密钥
        string p2_Order = FormatQueryString.GetQueryString("p2_Order"); //获取p2_Order参数
        // Every callback field plus hmac is passed in. An empty ErrMsg on the result is what the
        // code below treats as a valid signature.
        com.ralvatec.cmbn.SZXCallbackResult r = SZX.VerifyCallback(key,
                                FormatQueryString.GetQueryString("r0_Cmd"),
                                FormatQueryString.GetQueryString("r1_Code"),
                                FormatQueryString.GetQueryString("p1_MerId"),
                                FormatQueryString.GetQueryString("p2_Order"),
                                FormatQueryString.GetQueryString("p3_Amt"),
                                FormatQueryString.GetQueryString("p4_FrpId"),
                                FormatQueryString.GetQueryString("p5_CardNo"),
                                FormatQueryString.GetQueryString("p6_confirmAmount"),
                                FormatQueryString.GetQueryString("p7_realAmount"),
                                FormatQueryString.GetQueryString("p8_cardStatus"),
                                FormatQueryString.GetQueryString("p9_MP"),
                                FormatQueryString.GetQueryString("pb_BalanceAmt"),
                                FormatQueryString.GetQueryString("pc_BalanceAct"),
                                FormatQueryString.GetQueryString("hmac"));
        //M_GM_Pay
        m_GM_Pay = b_GM_Pay.GetPayBypmn(p2_Order);
        // Captured before the status is changed below, so that a repeated callback for an already
        // paid order does not queue the area SQL a second time.
        bool paidBefore = m_GM_Pay.Status == 1;
        //游戏支付
        M_Payment pays = new M_Payment();
        pays = pay.GetPaymentByName(p2_Order);
        string p3_Amt = FormatQueryString.GetQueryString("p3_Amt"); //获取p3_Amt参数
        string message="非银行卡支付不成功！";
        if (string.IsNullOrEmpty(r.ErrMsg))
        {
            // R1_Code "1" is the only value treated as a successful payment; any other code
            // removes both records.
            if (r.R1_Code == "1")
            {
                message = "非银行卡支付成功";
                pays.Status = 1;
                pays.PlatformInfo = "易宝---支付卡即时到账";
                pays.SuccessTime = DateTime.Now;
                pay.Update(pays);
                m_GM_Pay.Status = 1;
                // GetHidden must run before InsertUpdate, since it counts the already stored paid
                // records of this area and GM.
                m_GM_Pay.IsHidden = GetHidden(Area_ID, GMId);
                b_GM_Pay.InsertUpdate(m_GM_Pay);
                
            }
            else
            {
                Response.Write("交易失败!");
                m_GM_Pay.Status = 0;
                pay.Del(pays.PaymentID);
                // Both the payment and the game-payment rows for this order are deleted, so a
                // later callback for the same order finds neither.
                b_GM_Pay.GetDelete(m_GM_Pay.PayID);
                
            }
        }
        else
        {
            // A failed signature check leaves the stored records untouched; only the in-memory
            // status is cleared, so the block below is skipped.
            m_GM_Pay.Status = 0;
        }

        // Only a transition from unpaid to paid in this request can trigger the area's open
        // condition.
        if (m_GM_Pay.Status == 1 && !paidBefore)
        {
            B_Game_Area ba = new B_Game_Area();
            M_Game_Area ma = ba.searchGArea(Area_ID);
            int TopNumber = ma.PointMax;
            int Condition = ma.Condition;
            switch (Condition)
            {
                case (int)GameOpenConditionType.充值: //金额达到最大值，就执行sql
                    // The confirmed card amount is compared with the area's PointMax, e.g. a
                    // confirmed 100 against PointMax 100 queues the SQL, 99 does not.
                    if (DataConverter.CLng(FormatQueryString.GetQueryString("p6_confirmAmount")) >= TopNumber)
                    {
                        B_GmSql search = new B_GmSql();
                        M_GmSql m_search = new M_GmSql();
                        m_search.ExecuteGid = Area_ID;
                        m_search.ExecuteSql = ma.Sqlstr;
                        m_search.IsExecute = 0;
                        // The area's SQL is stored with IsExecute 0 rather than run here, leaving
                        // it pending for later execution.
                        search.GetInsert(m_search);
                    }
                    break;
                case (int)GameOpenConditionType.积分: //获得点数达到最大值，就执行sql
                    // The record is read again by order number to get its Points value for the
                    // threshold test.
                    M_GM_Pay m_game = b_GM_Pay.GetPayBypmn(p2_Order);
                    int Point = m_game.Points;
                    if (DataConverter.CLng(Point) >= TopNumber)
                    {
                        B_GmSql search = new B_GmSql();
                        M_GmSql m_search = new M_GmSql();
                        m_search.ExecuteGid = Area_ID;
                        m_search.ExecuteSql = ma.Sqlstr;
                        m_search.IsExecute = 0;
                        search.GetInsert(m_search);
                    }
                    break;
            }
        }
        // The labels are filled on every path, including a failed signature, using the platform
        // record and the query-string amount.
        LblPlat.Text = plat.PayPlatName;
        LblPayNum.Text = p2_Order;
        LblMoney.Text = p3_Amt + "元";
        LblStatus.Text = message;
    }
    /// <summary>
    /// Returns 1 to mark the new paid record as hidden, otherwise 0. This only happens when the
    /// game's Doff column is "1", the rules say "open", and the time, amount, count and ratio
    /// checks below all pass.
    /// </summary>
    private int GetHidden( int areaID, int GMID)
    {
        int GameID = b_Game_Area.searchGArea(areaID).gID;
        DataTable Game = gll.searchGame(GameID);
        if (Game != null && Game.Rows.Count > 0 && Game.Rows[0]["Doff"].ToString() == "1")
        {
            string m_Rules = b_Game_Area.searchGArea(areaID).Rules;
            string doff = "";
            string unit = "";
            string distance = "";
            string degree = "";
            string money = "";
            bool isopen = false;
            // Area-specific rules XML takes precedence; an empty Rules string falls back to the
            // site-wide config file.
            if (m_Rules != "")
            {
                string IsOpen = GetSingleNodefordb(m_Rules, "isopen");
                if (IsOpen == "open")
                {
                    isopen = true;
                    GetSingleNodefordb(m_Rules, "ratio");
                    doff = GetSingleNodefordb(m_Rules, "doff");
                    unit = GetSingleNodefordb(m_Rules, "unit");
                    distance = GetSingleNodefordb(m_Rules, "distance");
                    string type = GetSingleNodefordb(m_Rules, "type");
                    degree = GetSingleNodefordb(m_Rules, "degree");
                    money = GetSingleNodefordb(m_Rules, "money");
                    
                }

            }
            else
            {
                string IsOpen = GetSingleNode("isopen");
                if (IsOpen == "open")
                {
                    isopen = true;
                    GetSingleNode("ratio");
                    doff = GetSingleNode("doff");
                    unit = GetSingleNode("unit");
                    distance = GetSingleNode("distance");
                    string type = GetSingleNode("type");
                    degree = GetSingleNode("degree");
                    money = GetSingleNode("money");
                }
            }
            if (isopen)
            {
                DataTable isHiddentime = b_GM_Pay.Select_Where("ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                // LastTime is the newest PayTime among hidden paid records; with none it stays
                // MinValue, so the elapsed time below becomes very large.
                DateTime LastTime = DateTime.MinValue;
                DataTable isHiddentimes = b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                if (isHiddentimes != null)
                {
                    isHiddentimes.DefaultView.Sort = "PayTime desc";
                    if (isHiddentimes.Rows.Count >= 1)
                    {
                        LastTime = DataConverter.CDate(isHiddentimes.DefaultView[0]["PayTime"]);
                    }
                }
                int hiddentimeS;
                // doff is the required gap since the last hidden record, counted in the chosen
                // unit; a non-numeric value disables hiding.
                if (!int.TryParse(doff, out hiddentimeS)) return 0;
                int unitnumber = 0;
                double number = 0 - hiddentimeS;
                DateTime UnitRearTime = DateTime.MinValue;//单位判断时间
                // An empty or unknown unit leaves unitnumber at 0, so the gap test below fails for
                // any non-negative doff.
                if (unit != "")
                {
                    switch (unit)
                    {
                        case "day":
                            UnitRearTime = DateTime.Now.AddDays(number);
                            unitnumber = DateTime.Now.Subtract(LastTime).Days;
                            break;
                        case "hour":
                            UnitRearTime = DateTime.Now.AddHours(number);
                            unitnumber = (int)DateTime.Now.Subtract(LastTime).TotalHours;
                            break;
                        case "minute":
                            UnitRearTime = DateTime.Now.AddMinutes(number);
                            unitnumber = (int)DateTime.Now.Subtract(LastTime).TotalMinutes;
                            break;
                        case "sec":
                            UnitRearTime = DateTime.Now.AddSeconds(number);
                            // Seconds since MinValue exceed the int range, so the value is clamped
                            // before the cast.
                            unitnumber = (int)Math.Min(DateTime.Now.Subtract(LastTime).TotalSeconds, int.MaxValue);
                            break;
                    }
                }

                //假如说 此次是可发奖的，就判断失日期时间到现在时间是间距超过失的时间就可发奖
                if (unitnumber > hiddentimeS)
                {
                    // This sums Money over visible paid records of this area and GM inside the
                    // window that reaches back doff units from now.
                    DataTable dt = b_GM_Pay.Select_Where("PayTime < '" + DateTime.Now + "' and PayTime > '" + UnitRearTime + "' and ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "Money", "");
                    double monerynumber = 0;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            monerynumber += (double)dt.Rows[i]["Money"];
                        }
                    }
                    double monerymin = DataConverter.CDouble(money);//最低设置金额
                    // The summed amount must reach the configured minimum money. A non-numeric
                    // setting is converted by CDouble before the comparison.
                    if (monerymin <= monerynumber)
                    {
                        DataTable isHiddentimesss = b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                        double Time = 0 - DataConverter.CDouble(distance);//时间间隔  天  
                        DateTime AddTime = DateTime.Now.AddDays(Time);//过去天的日期
                        // This counts hidden records within the last distance days; hiding
                        // continues only while that count is below degree.
                        DataRow[] Customerwaterint = isHiddentimesss.Select("PayTime<'" + DateTime.Now + "' and PayTime>'" + AddTime + "'");
                        int degreeNum;
                        if (!int.TryParse(degree, out degreeNum)) return 0;
                        if (Customerwaterint.Length < degreeNum)
                        {
                            double reratio;
                            if (m_Rules != null && m_Rules != "")
                            {
                                // ratio is a percentage, e.g. 20 becomes 0.2.
                                reratio = DataConverter.CDouble(GetSingleNodefordb(m_Rules, "ratio")) / 100;
                            }
                            else
                            {
                                reratio = DataConverter.CDouble(GetSingleNode("ratio")) / 100;
                            }
                            //当前发奖比率
                            double Hiddentimes = DataConverter.CDouble(b_GM_Pay.isHidden(GMID, areaID));
                            double Successtimes = DataConverter.CDouble(b_GM_Pay.success(GMID, areaID));
                            double Curratio;
                            // With no success or no hidden records the current ratio counts as 0,
                            // so any positive target ratio forces hiding.
                            if (Successtimes == 0 || Hiddentimes == 0)
                            {
                                Curratio = 0;
                            }
                            else
                            {
                                Curratio = Hiddentimes / Successtimes;
                            }
                            // Example: 3 hidden out of 20 successes gives 0.15, below a target of
                            // 0.2, so this payment is hidden.
                            if (reratio > Curratio) //假如当前发奖比低于设定值，则强制发奖
                            {
                                return 1;
                            }
                        }
                    }
                }
            }
        }
        return 0;
    }
    
    /// <summary>
    /// This reads the text of a child node under the GameConfig root of the config file, resolved
    /// relative to the current request path. A missing file content, a missing node or any parse
    /// error yields "".
    /// </summary>
    private string GetSingleNode(string Nodetree)
    {
        try
        {
            string path = HttpContext.Current.Server.MapPath("../../config/GameConfig.config");
            string str = FileSystemObject.ReadFile(path);
            if (str != "")
            {
                XmlDocument StartupSiteXML = new XmlDocument();
                StartupSiteXML.LoadXml(@str);
                XmlNode GameNode = StartupSiteXML.SelectSingleNode("GameConfig");
                return GameNode.SelectSingleNode(Nodetree).InnerText;
            }
            else
            {
                return "";
            }
        }
        catch (Exception e)
        {
            return "";
        }
    }
    //获取XML中的数据
    private string GetSingleNodefordb(string XmlContent, string Nodetree)
    {
        try
        {
            string str = XmlContent;
            if (str != "")
            {
                XmlDocument StartupSiteXML = new XmlDocument();
                StartupSiteXML.LoadXml(@str);
                XmlNode GameNode = StartupSiteXML.SelectSingleNode("GameConfig");
                return GameNode.SelectSingleNode(Nodetree).InnerText;
            }
            else
            {
                return "";
            }
        }
        catch (Exception e)
        {
            return "";
        }
    }
}

/*
 * Handles the browser's return from an online payment gateway. It reads the order number, amount
 * and an attach field from the query string, splits attach to find the payment platform and game
 * area, and loads that platform's MD5 key. After the signature check, a successful notice marks
 * both the payment record and the game-pay record as paid, with the hidden flag computed by
 * GetHidden; a non-zero return code deletes both records instead. The first time a payment becomes
 * paid, the area's open condition may insert the area's SQL as a not-yet-executed row. The result
 * labels are filled on every path.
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
using tenpay_med_aspx;
using System.Xml;
using EvreTix.Common;

public class User_Game_ReturnCFT : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label LblPlat;
    protected Label LblPayNum;
    protected Label LblMoney;
    protected Label LblStatus;
    protected Literal LitLink;
    protected HtmlForm form1;

    /// <summary>
    /// Business-layer helpers are created once per page instance; plat and m_GM_Pay are replaced by
    /// lookups in Page_Load.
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
        // DelStr cleans the number after "PN" is prepended, so mch_vno "123" becomes "PN123", the
        // key used by both GetPayBypmn and GetPaymentByName below.
        string mch_vno = DelStr("PN" + Request.QueryString["mch_vno"]);
        string total_fee = DelStr(Request.QueryString["total_fee"]);

        string tenpayID = Request.QueryString["cft_tid"];

        string attach = Request.QueryString["attach"];
        #region 获得支付平台参数
        // attach holds fields joined by the literal token "{payonleysplit}", in the order platform
        // id, user id, area id, pay type; fewer than four parts, or non-numeric values in the
        // first three, make the indexing or Convert.ToInt32 throw.
        string[] str = attach.Split(new string[] { "{payonleysplit}" }, StringSplitOptions.None);
        int paypid = Convert.ToInt32(str[0]);
        int userid = Convert.ToInt32(str[1]);
        int areaid = Convert.ToInt32(str[2]);
        string paytype = str[3];
        int GMID = b_Game_Area.getGMIDByAreaID(areaid);

        plat = bll.GetPayPlatByid(paypid);
        #endregion

        #region 支付变量
        string remark = plat.AccountID;
        string key = plat.MD5Key;
        string PaymentID = "";
        string Status = "";
        // payNow becomes true only when a successful notice finds a payment whose Status was not
        // already 1, so a repeated return for the same order does not insert the area SQL again.
        bool payNow = false;
        //获取支付信息
        M_Payment pinfo = new M_Payment();
        Md5Pay md5Pay = new Md5Pay();
        md5Pay.Key = key;
        //从URL获取支付信息
        //验证MD5签名
        m_GM_Pay = b_GM_Pay.GetPayBypmn(mch_vno);
        pinfo = pay.GetPaymentByName(mch_vno);
        // The signature is checked with the key set just above; Retcode is consulted only after
        // the signature passes.
        if (!md5Pay.GetPayValueFromUrl(Request.QueryString, ref PaymentID))
        {
            Status = "认证签名失败";
        }
        else if (md5Pay.Retcode == 0)
        { //为0表示表示成功，为非0表示失败
            // Only cft_tid "3" counts as paid; with Retcode 0 and any other value nothing is
            // updated and Status stays empty.
            if (Request.QueryString["cft_tid"].Equals("3"))
            {
                //当返回状态为3，即财付通接口时表示支付成功
                //--------------------------------------------------
                //商户页面处理订单的代码
                //--------------------------------------------------
                payNow = pinfo.Status != 1;
                pinfo.Status = 1;
                pinfo.PlatformInfo = "财富通即时到账";
                pinfo.SuccessTime = DateTime.Now;
                pay.Update(pinfo);
                Status = "支付成功";
                m_GM_Pay.Status = 1;
                // The hidden flag is decided before InsertUpdate stores the record, so GetHidden's
                // queries see only earlier payments for this area and GMID.
                m_GM_Pay.IsHidden = GetHidden(areaid, GMID);
                b_GM_Pay.InsertUpdate(m_GM_Pay);
            }
        }
        else
        {
            // A non-zero return code removes both the payment and the game-pay record for this
            // order.
            Status = "支付未成功";
            pay.Del(pinfo.PaymentID);
            b_GM_Pay.GetDelete(m_GM_Pay.PayID);
        }
        //-------------------------------
        //在确认处理完后 如果游戏需要 可将结果发送到游戏
        if (payNow && m_GM_Pay.Status == 1)
        {
            B_Game_Area bgm = new B_Game_Area();
            M_Game_Area mga = bgm.searchGArea(areaid);
            int Point = mga.PointMax;
            int Condition = mga.Condition;
            // Under 充值 the amount of this single payment must reach PointMax; under 积分 the stored
            // Points of the order's game-pay record must reach it. For example, PointMax 100 with
            // total_fee "150" inserts the row, while "50" does not.
            switch (Condition)
            {
                case (int)GameOpenConditionType.充值: if (DataConverter.CLng(total_fee) >= Point)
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
                        M_GM_Pay _m_GM_Pay = b_GM_Pay.GetPayBypmn(mch_vno);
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
        #endregion
        // The labels are set on every path, including a failed signature, where Status shows the
        // failure text.
        LblPlat.Text = plat.PayPlatName;
        LblPayNum.Text = mch_vno;
        LblMoney.Text = total_fee + "元";
        LblStatus.Text = Status;
        LitLink.Text = "<a href=\"/User/Info/Payment.aspx\">查看在线支付记录</a>";
    }
    /// <summary>
    /// Null or empty input becomes "", then each listed substring is removed in turn; "12 3;4"
    /// becomes "1234". "%20" is removed before "%", so "a%20b" gives "ab" rather than "a20b".
    /// </summary>
    private string DelStr(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            str = "";
        }
        str = str.Replace(";", "");
        str = str.Replace("'", "");
        str = str.Replace("&", "");
        str = str.Replace(" ", "");
        // This removes the full-width space, which is distinct from the ASCII space on the line
        // above.
        str = str.Replace("　", "");
        str = str.Replace("%20", "");
        str = str.Replace("--", "");
        str = str.Replace("==", "");
        str = str.Replace("<", "");
        str = str.Replace(">", "");
        str = str.Replace("%", "");
        return str;
    }
    /// <summary>
    /// 根据GMID 查找是否符合返点条件 符合则返回1 不符合则返回0
    /// </summary>
    private int GetHidden(int areaID, int GMID)
    {
        // Returns 1 only when every gate passes: the game's Doff column is "1", the rules say
        // isopen "open", doff parses, enough time has passed since the last hidden paid record,
        // recent non-hidden totals reach money, there are fewer than degree hidden payments in the
        // last distance days, and ratio/100 exceeds the current hidden-to-success ratio. Any
        // failed gate gives 0.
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
                // The area's stored Rules XML takes priority; only when it is empty are the same
                // nodes read from the config file.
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
                    // With no hidden paid record, lasttime stays MinValue, so the elapsed time is
                    // huge and the day > doffint gate passes. In the "sec" case that value is
                    // capped with Math.Min before the cast to int.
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
                    if (!int.TryParse(doff, out doffint)) return 0;
                    int day = 0;
                    // filterday is the negative of doff, so timenow lies doff units before now.
                    // With unit "hour" and doff 24, the window is the last 24 hours, and the last
                    // hidden payment must be more than 24 hours old. An empty or unknown unit
                    // leaves day 0 and timenow at MinValue.
                    double filterday = 0 - doffint;
                    DateTime timenow = DateTime.MinValue; ;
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
                    if (day > doffint)
                    {
                        // This sums Money over paid, non-hidden records inside the window; the
                        // (double) cast needs the column to hold doubles.
                        DataTable dt11 = b_GM_Pay.Select_Where("PayTime < '" + DateTime.Now.ToString() + "' and PayTime > '" + timenow.ToString() + "' and ishidden=0 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "Money", "");
                        double totalmoney = 0;
                        if (dt11 != null && dt11.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt11.Rows.Count; i++)
                            {
                                totalmoney += (double)dt11.Rows[i]["Money"];
                            }
                        }
                        double mon = DataConverter.CDouble(money);
                        if (mon <= totalmoney)
                        {
                            DataTable dt2 = b_GM_Pay.Select_Where("ishidden=1 and Status=1 and AreaID=" + areaID + " and GMID=" + GMID + "", "*", "");
                            // distance is always counted in days, whatever unit says.
                            double filterdate = 0 - DataConverter.CDouble(distance);
                            DateTime terminaltime = DateTime.Now.AddDays(filterdate);
                            DataRow[] dr = dt2.Select("PayTime<'" + DateTime.Now.ToString() + "' and PayTime>'" + terminaltime.ToString() + "'");
                            int degreeNum;
                            if (!int.TryParse(degree, out degreeNum)) return 0;
                            // With degree 3 and two hidden payments in the distance window, the
                            // check passes.
                            if (dr.Length < degreeNum)
                            {
                                double ratiodb = 0;
                                if (str != null && str != "")
                                {
                                    ratiodb = DataConverter.CDouble(GetSingleNodefordb(str, "ratio")) / 100;
                                }
                                else
                                {
                                    ratiodb = DataConverter.CDouble(GetSingleNode("ratio")) / 100;
                                }
                                double hidden = DataConverter.CDouble(b_GM_Pay.isHidden(GMID, areaID));
                                double success = DataConverter.CDouble(b_GM_Pay.success(GMID, areaID));
                                double percentmax = 0;
                                // When either count is zero, percentmax is 0, so any positive
                                // ratio returns 1. With hidden 2 and success 10, percentmax is
                                // 0.2, and ratio 30 (0.3) returns 1.
                                if (success == 0 || hidden == 0)
                                {
                                    percentmax = 0;
                                }
                                else
                                {
                                    percentmax = hidden / success;
                                }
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
            string config = System.Web.HttpContext.Current.Server.MapPath("../../config/GameConfig.config");
            string configContent = EvreTix.Common.FileSystemObject.ReadFile(config);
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
    /// Works the same way on an XML string passed in. Empty input gives "", and a parse error or
    /// missing node gives "" through the catch.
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

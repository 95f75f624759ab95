/*
 * Drives the entry page of a booth display. On each load it rebuilds an XML layout of every booth,
 * then uses the query string, posted form and cookies to decide whether to log a user out,
 * authenticate them, or hand control to client script. Page_Load calls SetXml before any login
 * decision, so the layout file is refreshed on every request, and SetLogin calls it again after a
 * successful login. Login bookkeeping uses two record types: a Duser row keyed by Duid that
 * carries the Dislogin flag and expiry, and a DShowUser row whose DupdateTime acts as an activity
 * stamp. Outcomes reach the browser only as startup scripts that call showmessage, onloads or
 * showchat.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Xml;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class _3D_Default : System.Web.UI.Page
{
    /// <summary>
    /// These business-layer helpers are shared by Page_Load and SetLogin; each is created per page
    /// instance, so nothing is held across requests.
    /// </summary>
    B_User buser = new B_User();
    B_Duser bd = new B_Duser();
    B_DShowUser dsu = new B_DShowUser();
    /// <summary>
    /// 演示url页面
    /// </summary>
    protected string html = "showindex.htm";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs before any query string or form value is read.
        DataSecurity.StartProcessRequest();
        // Logout clears the Dislogin flag on the user's Duser row, so a later login is not treated
        // as a concurrent session, then clears the cookie. The redirect script is only written to
        // the response; the method does not return, so SetXml and the login checks below still run
        // in this request.
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "logout")
        {
            if (buser.GetLogin().UserID > 0)
            {
                DataTable dt = bd.Select_Where(" Duid=" + buser.GetLogin().UserID, " * ", "");
                if (dt.Rows.Count > 0)
                {
                    M_Duser info = bd.GetSelect(DataConverter.CLng(dt.Rows[0]["Duserid"].ToString()));
                    info.Dislogin = 0;
                    bd.GetUpdate(info);
                }
                buser.ClearCookie();
            }
            Response.Write("<script>location.href='Default.aspx'</script>");
        }
        SetXml();
        // A GetLogin UserID of 0 takes the login path; any other value takes the already-signed-in
        // path at the end.
        if (buser.GetLogin().UserID == 0)
        {
            if (Request.Form["username"] != null)
            {
                string username = Request.Form["username"];
                string passwrod = Request.Form["password"];
                // When Getlog reports that the credentials are already recorded in the UserState
                // cookie, authentication is skipped and the client is sent onloads('0').
                bool ag = Getlog(username, passwrod);
                if (ag == false)
                {
                    M_UserInfo info = buser.AuthenticateUser(username, passwrod);
                    if (!info.IsNull)
                    {
                        // A nonzero Status stops the login with a message before any Duser or
                        // DShowUser row is touched.
                        if (info.Status != 0)
                        {
                            this.Page.RegisterStartupScript("", "<script>showmessage('您的帐户不验证或锁，请与网站管理员联系','2');</script>");
                            return;
                        }
                        else
                        {
                            if (buser.GetLogin().UserID == 0)
                            {
                                // The account must also have a Duser row whose Duid equals the
                                // authenticated UserID; without one the login is refused at the
                                // matching else.
                                DataTable dt = bd.Select_Where(" Duid=" + info.UserID, " * ", "");
                                if (dt.Rows.Count > 0)
                                {
                                    M_Duser mduser = bd.GetSelect(DataConverter.CLng(dt.Rows[0]["Duserid"].ToString()));
                                    DataTable dtu = dsu.Select_Where(" D_ShowUserid=" + mduser.Duid, " * ", "");
                                    // A Dislogin of 1 marks a session that is already open. When
                                    // it is not set, only the expiry date is checked, and a
                                    // Dexpiry equal to the current moment still passes because the
                                    // test is >=.
                                    if (mduser.Dislogin != 1)
                                    {
                                        if (DataConverter.CDate(mduser.Dexpiry)>=DateTime.Now)
                                        {
                                            // On a first login with no DShowUser row, one is
                                            // inserted and stamped now, so SetLogin always
                                            // receives an activity record.
                                            if (dtu.Rows.Count > 0)
                                            {
                                                M_DShowUser ds = dsu.GetSelect(DataConverter.CLng(dtu.Rows[0]["D_Sid"].ToString()));
                                                SetLogin(mduser, info, ds);
                                            }
                                            else
                                            {
                                                M_DShowUser mds = new M_DShowUser();
                                                mds.DupdateTime = DateTime.Now;
                                                mds.D_ShowUserid = mduser.Duid;
                                                mds.D_Remark = "";
                                                dsu.GetInsert(mds);
                                                SetLogin(mduser, info, mds);
                                            }
                                        }
                                        else
                                        {
                                            this.Page.RegisterStartupScript("", "<script>showmessage('您的帐户已超过有效期，请与网站管理员联系','2');</script>");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // A user marked as logged in may still sign in when their
                                        // activity stamp is stale. With DupdateTime 10:00 and now
                                        // 10:25, 10:20 is earlier than now, so SetLogin runs; at
                                        // 10:15 the attempt is refused with a message.
                                        if (dtu.Rows.Count > 0)
                                        {
                                            M_DShowUser mds = dsu.GetSelect(DataConverter.CLng(dtu.Rows[0]["D_Sid"].ToString()));
                                            if (mds.DupdateTime.AddMinutes(20) < DateTime.Now)
                                            {
                                                SetLogin(mduser, info, mds);
                                            }
                                            else
                                            {
                                                this.Page.RegisterStartupScript("", "<script>showmessage('这个用户名已经被记录在或正在利用别人的人','2');</script>");
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // This insert path also seeds the display position at
                                            // 200, 500.
                                            M_DShowUser mds = new M_DShowUser();
                                            mds.D_ShowX = 200;
                                            mds.D_ShowY = 500;
                                            mds.DupdateTime = DateTime.Now;
                                            mds.D_ShowUserid = mduser.Duid;
                                            mds.D_Remark = "";
                                            dsu.GetInsert(mds);
                                            SetLogin(mduser, info, mds);
                                        }
                                    }
                                }
                                else
                                {
                                    this.Page.RegisterStartupScript("", "<script>showmessage('您的帐户不能使用该系统，请与网站管理员联系','2');</script>");
                                    return;
                                }
                            }
                            else
                            {
                                this.Page.RegisterStartupScript("", "<script>onloads('0');</script>");
                                return;
                            }
                        }
                    }
                    else
                    {
                        this.Page.RegisterStartupScript("", "<script>showmessage('用户名或密码不正确，请尝试again.if您有任何疑问，请联络我们的客户服务','2');</script>");
                        return;
                    }
                }
                else
                {
                    this.Page.RegisterStartupScript("", "<script>onloads('0');</script>");
                    return;
                }
            }
            else if (System.Web.HttpContext.Current.Request.Cookies["UserState"] == null)
            {
                this.Page.RegisterStartupScript("", "<script>onloads('1');</script>");
                return;
            }
        }
        else
        {
            if (buser.GetLogin().UserID != 0)
            {
                // For a signed-in user, the DShowUser row's remark and shop ID are reset on every
                // load, and showchat is started only when a Duser row exists for that ID.
                DataTable dt = bd.Select_Where(" Duid=" + buser.GetLogin().UserID, " * ", "");
                if (buser.GetLogin().UserID > 0)
                {
                    DataTable dtu = dsu.Select_Where("D_ShowUserid=" + buser.GetLogin().UserID + "", "*", "");
                    if (dtu.Rows.Count > 0)
                    {
                        int mid = DataConverter.CLng(dtu.Rows[0]["D_Sid"]);
                        M_DShowUser mds = dsu.GetSelect(mid);
                        mds.D_Remark = "";
                        mds.D_ShopID = 0;
                        dsu.GetUpdate(mds);
                    }
                }
                if (dt.Rows.Count > 0)
                {
                    this.Page.RegisterStartupScript("", "<script>window.setTimeout(\"showchat()\");</script>");
                    return;
                }
                else if (buser.GetLogin().UserID == 0)
                {
                    buser.ClearCookie();
                    Response.Write("<script>location.href='Default.aspx';</script>");
                }
            }
        }
    }
    /// <summary>
    /// Marks the Duser row as logged in at the current time, refreshes the DShowUser stamp and
    /// clears its remark and shop, then writes the login state with the "Day" option. SetXml runs
    /// again so the layout reflects this request. A Dutype of 1 also writes a redirect script to
    /// ShowForm.aspx with DuShow as ShopID; showchat is registered in every case.
    /// </summary>
    private void SetLogin(M_Duser mduser, M_UserInfo info, M_DShowUser mds)
    {
        mduser.DendLogtime = DateTime.Now;
        mduser.Dislogin = 1;
        bd.GetUpdate(mduser);
        mds.DupdateTime = DateTime.Now;
        mds.D_Remark = "";
        mds.D_ShopID = 0;
        dsu.GetUpdate(mds);
        buser.SetLoginState(info, "Day");
        SetXml();
        if (mduser.Dutype == 1)//如果查到商店管理
            Response.Write("<script>location.href='ShowForm.aspx?ShopID=" + mduser.DuShow + "'</script>");
        this.Page.RegisterStartupScript("", "<script>window.setTimeout(\"showchat()\");</script>");
    }
    //记录登陆状动
    private bool Getlog(string username, string password)
    {
        // Returns true only when a UserState cookie exists and has subkeys named by the submitted
        // username and password values themselves. A missing cookie or either missing subkey
        // yields false.
        if (System.Web.HttpContext.Current.Request.Cookies["UserState"] != null)
        {
            if (System.Web.HttpContext.Current.Request.Cookies["UserState"][username] == null || System.Web.HttpContext.Current.Request.Cookies["UserState"][password] == null)
            {
                return false;
            }
            return true;
        }
        return false;
    }
    /// <summary>
    /// 生成开伞所以数据
    /// </summary>
    private void SetXml()
    {
        // Lays the booths out in rows of ShopNum, in Dbooth table order, and writes them as XML to
        // /Config/ShowXML.xml. With no booth rows nothing is written, and the existing file is
        // left untouched.
        string img = "/Images/style3D/node.gif";
        int ShopNum = 10;//每排显示多少（一直往上生长，一直往有生长）
        int YY = 0;
        int XX = 171;
        int ydd = 217;
        int nstxy = 2000;
        string image = "";
        B_Dbooth bll = new B_Dbooth();
        StringBuilder sb = new StringBuilder();
        DataTable dt = bll.Select_All();
        if (dt.Rows.Count > 0)
        {
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Shop>");
            // ShopNum is capped by the row count, so fewer than ten booths fill a single row.
            ShopNum = dt.Rows.Count >= ShopNum ? ShopNum : dt.Rows.Count;
            // YNU is the number of rows. It is rounded, then bumped up when the quotient exceeds
            // it, which gives the ceiling of (count + 1) / ShopNum. For 25 booths, 26 / 10 = 2.6
            // rounds to 3, and 2.6 is not above 3, so there are 3 rows; for 13 booths, 1.4 rounds
            // to 1 and then becomes 2.
            int YNU = DataConverter.CLng(Math.Round(DataConverter.CDecimal(dt.Rows.Count + 1) / DataConverter.CDecimal(ShopNum), MidpointRounding.ToEven));
            YNU = YNU == 0 ? 1 : YNU;
            YNU = DataConverter.CDecimal(dt.Rows.Count + 1) / DataConverter.CDecimal(ShopNum) > YNU ? YNU + 1 : YNU; ;
            int NAEWS = 0;
            // Beyond five rows, the start offset grows by 200 for each whole 70 booths, using
            // integer division, so 140 booths add 400.
            if (YNU > 5)
                NAEWS = DataConverter.CLng(Math.Round(DataConverter.CDecimal(dt.Rows.Count / 70) * 200));
            int X = DataConverter.CLng(Math.Round((ShopNum - 1) * 0.4 + XX));
            // For 25 booths, Y = 2170 - 9 × 65.1 = 1584.1, rounded to 1584; YY = 3 × 171 = 513,
            // and nstxy = 2 × 150 + 1584 = 1884.
            int Y = DataConverter.CLng(Math.Round((ShopNum) * ydd - ((ShopNum - 1) * ((ydd) - (ydd) * (0.7)))));
            YY = DataConverter.CLng(YNU * XX + NAEWS);
            nstxy = DataConverter.CLng((YNU - 1) * 150 + Y);
            int aa = 0;
            for (int i = 0; i < YNU; i++)
            {
                // aa counts booths across all rows, so the last row stops when the table runs out;
                // 25 booths give rows of 10, 10 and 5.
                for (int j = 0; j < ShopNum && aa < dt.Rows.Count; j++, aa++)
                {
                    img = "/Images/style3D/node.gif";
                    // Each booth in a row steps 151.9 down from nstxy and 68.4 up from YY. The
                    // third booth of the first row lands at Round(1884 - 303.8) = 1580 and
                    // Round(513 + 136.8) = 650.
                    int Yx = DataConverter.CLng(Math.Round(nstxy - j * ydd * (0.7)));
                    int Xx = DataConverter.CLng(Math.Round(YY + j * XX * (0.4)));
                    image = dt.Rows[aa]["DboothLogo"].ToString();
                    // Booths whose DboothType is "1" use the center image and drop their logo.
                    if (dt.Rows[aa]["DboothType"].ToString() == "1")
                    {
                        img = "/Images/style3D/center.gif";
                        image = "";
                    }
                    // Yx is passed as the left value and Xx as the top value.
                    SetShop(aa, img, dt.Rows[aa]["Dboothid"].ToString(), Yx, Xx, image, dt.Rows[aa]["DboothName"].ToString(), sb, (i) + 1, j + 1, Shopbooth(dt.Rows[aa]["DboothUserid"].ToString()), dt.Rows[aa]["DboothType"].ToString());
                }
                // Each later row starts 200 lower in YY and 150 lower in nstxy.
                YY -= 200;
                nstxy -= 150;
            }
            sb.Append("</Shop>");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The built string is loaded into an XmlDocument before saving, so malformed markup
            // throws instead of being written to the file.
            doc.LoadXml(sb.ToString());
            doc.Save(Server.MapPath("/Config/ShowXML.xml"));
        }
    }

    /// <summary>
    /// 生成开伞所以数据
    /// </summary>
    private void SetShop(int x, string img, string id, int left, int top, string imglogo, string name, StringBuilder sb, int i, int j, string bg, string type)
    {
        // Each booth becomes an element named Shop_ plus its running index, holding its ID, name,
        // logo, position, grid cell, image, background and type. Only the name and logo pass
        // through SecurityElement.Escape; the other values are appended as given.
        sb.Append("<Shop_" + x + ">");//记录第几个，如0-100有多少条等数据形成数组
        sb.Append("<ShopID>" + id + "</ShopID>");
        sb.Append("<DboothName>" + System.Security.SecurityElement.Escape(name) + "</DboothName>");
        sb.Append("<DboothLogo>" + System.Security.SecurityElement.Escape(imglogo) + "</DboothLogo>");
        sb.Append("<D_Left>" + left + "</D_Left>");
        sb.Append("<D_Top>" + top + "</D_Top>");
        // The grid cell is derived from the position. A left of 1884 gives Round(1944 / 40.0) =
        // Round(48.6) = 49 for D_Row, and a top of 513 gives 573 / 30 = 19 by integer division for
        // D_Col.
        sb.Append("<D_Row>" + Math.Round((left + 60) / (double)40) + "</D_Row>");
        sb.Append("<D_Col>" + ((top + 60) / 30) + "</D_Col>");//垂直判断几D_Row相同D_Col也相同
        sb.Append("<Dimg>" + img + "</Dimg>");
        sb.Append("<DSceneBG>" + bg + "</DSceneBG>");
        sb.Append("<DType>" + type + "</DType>");
        sb.Append("</Shop_" + x + ">");
    }

    /// <summary>
    /// 得到摊位背景
    /// </summary>
    /// <param name="uid"></param>
    /// <returns></returns>
    private string Shopbooth(string uid)
    {
        B_Duser userbll = new B_Duser();
        B_Dbooth buserbll = new B_Dbooth();
        B_Dscene bscenebll = new B_Dscene();
        string url = "";
        // Looks up the booth owner's Duser row by Duid and returns the DSceneBG of the scene named
        // in its Dscene column; an owner with no row yields an empty string.
        DataTable dtuser = userbll.Select_Where(" Duid=" + DataConverter.CLng(uid), " * ", "");
        if (dtuser.Rows.Count > 0)
        {
            M_Dscene ms = bscenebll.GetSelect(DataConverter.CLng(dtuser.Rows[0]["Dscene"].ToString()));
            url = ms.DSceneBG;
        }
        return url;
    }
    private void SetMove()
    {
    }
}

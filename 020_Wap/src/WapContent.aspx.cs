/*
 * Shows one WAP article, chosen by the aid query value, as a WML card with access set by the
 * article's limit. Limit 1 is open to all, 2 needs a logged-in member, and 3 needs a purchase.
 * Login travels in the spID query value as "name_hash", which GetUserInfo resolves through
 * WapLogUser. For paid articles, a prior purchase record allows reading. Otherwise op=open spends
 * the points and stores a record, and without op=open the page offers a link that adds it.
 * OutArice writes the article header and hands the body to OutContent, which shows 340-character
 * pages with navigation links and a page-jump form.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

public partial class Wap_WapContent : System.Web.UI.Page
{
    private B_WapOrder wll = new B_WapOrder();
    private B_CreateWapHtml bc = new B_CreateWapHtml();
    private B_WapNode bw = new B_WapNode();
    private B_WapArticle ba = new B_WapArticle();
    private B_User bbu = new B_User();
    private B_WapGolds bwg = new B_WapGolds();
    protected void Page_Load(object sender, EventArgs e)
    {
        int aid = string.IsNullOrEmpty(Request.QueryString["aid"]) ? -1 : DataConverter.CLng(Request.QueryString["aid"]);
        string op = string.IsNullOrEmpty(Request.QueryString["op"]) ? "-1" : Request.QueryString["op"].ToString();
        // "-1" is the sentinel for "not logged in"; every link builder below compares against it
        // before appending spID.
        string spID=string.IsNullOrEmpty(Request.QueryString["spID"])?"-1":Request.QueryString["spID"].ToString();
        if (aid == -1)
        {
            function.WriteErrMsg("非法操作");
        }
        int page = string.IsNullOrEmpty(Request.QueryString["page"]) ? 1 : DataConverter.CLng(Request.QueryString["page"]);
        M_WapArticle ma = ba.GetSelect(aid);
        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id=\"main\" title=\"" + SiteConfig.SiteInfo.SiteName + "\">");
        Response.Write("<p align=\"left\">");
        // Limit values other than 1, 2 or 3 match no case, so only the empty card shell is
        // written.
        switch (ma.limit)
        {
            case 1:
                Response.Write(OutArice(ma, page,spID));
                break;
            case 2:
                #region 仅会员可以看
                if (spID != "-1")
                {
                    M_UserInfo mu = GetUserInfo(spID);
                    if (mu.IsNull)
                    {
                        Response.Write("出错啦！您的权限不足，请先登陆<br/>------<br/>");
                        Response.Write("游客:<a href=\"Waplogin.aspx\">登陆或注册</a><br/>------<br/>");
                    }
                    else
                    {
                        Response.Write(OutArice(ma, page, spID));
                    }
                }
                else
                {
                    Response.Write("出错啦！您的权限不足，请先登陆<br/>------<br/>");
                    Response.Write("游客:<a href=\"Waplogin.aspx\">登陆或注册</a><br/>------<br/>");
                }
                #endregion
                break;
            case 3:
                #region 先付费再看
                if (spID != "-1")
                {
                    M_UserInfo mu = GetUserInfo(spID);
                    if (mu.IsNull)
                    {
                        Response.Write("出错啦！您的权限不足，请先登陆<br/>------<br/>");
                        Response.Write("游客:<a href=\"Waplogin.aspx\">登陆或注册</a><br/>------<br/>");
                    }
                    else
                    {
                        M_WapGolds mg=bwg.GetSelect(1,aid,mu.UserID);
                        // A purchase record (type 1, this article, this user) with G_ID above zero
                        // means the article was already bought, so reading does not charge again.
                        if (mg.G_ID > 0)
                        {
                            Response.Write(OutArice(ma, page, spID));
                        }
                        else
                        {
                            // The comparison is strict: a user with 50 points and a 50-point
                            // article gets the shortfall message.
                            if (mu.UserPoint > ma.Points)
                            {
                                if (op == "open")
                                {
                                    // The user's points are lowered and saved before the purchase
                                    // record is inserted. The record's TableType 1 and TableID aid
                                    // are the same keys that the GetSelect(1, aid, …) lookup above
                                    // reads on later visits.
                                    mu.UserPoint = mu.UserPoint - ma.Points;
                                    bbu.UpDateUser(mu);
                                    M_WapGolds go = new M_WapGolds();
                                    go.userid = mu.UserID;
                                    go.Golds = ma.Points;
                                    go.TableID = aid;
                                    go.TableType = 1;
                                    go.addtime = DateTime.Now;
                                    go.endtime = DateTime.Now;
                                    bwg.GetInsert(go);
                                    Response.Write(OutArice(ma, page, spID));
                                }
                                else
                                {
                                    Response.Write("------<br/>");
                                    Response.Write("此次阅读需消费" + ma.Points + "金币<br/>");
                                    // The link reloads this page with op=open and keeps spID
                                    // URL-encoded; &amp; is needed because WML is XML.
                                    Response.Write("<a href=\"?spID=" + Server.UrlEncode(spID) + "&amp;aid=" + aid + "&amp;op=open\">我要阅读</a><br/>");
                                    Response.Write("------<br/>");
                                }
                            }
                            else
                            {
                                Response.Write("------<br/>");
                                Response.Write("出错啦！您的金币不足<br/>------<br/>");
                                Response.Write("此次阅读需消费" + ma.Points + "金币,<br/>");
                                Response.Write("<a href=\"#\">我要申请金币</a><br/>");
                            }
                        }
                    }
                }
                #endregion
                break;
        }
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
    public string OutArice(M_WapArticle ma, int page,string spID)
    {
        string ret = "";
        string login = "";
        // The first link starts its query with "?spID=…", so the node link joins nodeid with
        // "&amp;" when login is set and with "?" otherwise.
        if (spID != "-1")
        {
            login = "?spID=" + Server.UrlEncode(spID);
        }
        ret += "<a href=\"index.aspx" + login + "\">首页</a>>";
        ret += "<a href=\"WapColumnList.aspx" + login + (login == "" ? "?nodeid=" : "&amp;nodeid=") + ma.Nodeid + "\">文章大类</a><br/>";
        ret += "标题：" + ma.title + "<br/>";
        if (!string.IsNullOrEmpty(ma.pic))
        {
            ret += "<img src=\"" + ma.pic + "\" alt=\"lodo...\"/><br/>";
        }
        ret += "来源:" + ma.soucer + " 作者:" + ma.author + "<br/>";
        ret += ma.addTime.ToString("MM月dd日") + "<br/>----------<br/>";
        ret += OutContent(ma.content, page, ma.A_ID, spID);
        return ret;
    }
    public string OutContent(string content, int page,int A_ID,string spID)
    {
        // pgcount is the ceiling of length/340. For 700 characters, 700/340 = 2, and since 700 >
        // 680 it becomes 3. Empty content gives 0; page is then clamped to 0 and then raised to 1,
        // in that order.
        int pgcount = content.Length / 340;
        if (content.Length > pgcount * 340)
        {
            pgcount++;
        }
        if (page > pgcount)
        {
            page = pgcount;
        }
        if (page < 1)
        {
            page = 1;
        }
        // The arguments give offset (page - 1) * 340 and length 340; page 3 starts at 680.
        string pageContent = bc.CreateWHtml(BaseClass.Left(content, (page - 1) * 340, 340),spID);
        string temp = "";
        if (spID != "-1")
        {
            temp = "&amp;spID=" + Server.UrlEncode(spID);
        }
        pageContent += "<br/>----------<br/>";
        pageContent += "<a href=\"WapContent.aspx?aid="+A_ID+"" + temp + "&amp;page=1\">首页</a> ";
        // Previous and next are not bounded here: page 1 links to page=0 and the last page links
        // to pgcount+1, and the clamps above correct both on the next request.
        pageContent += "<a href=\"WapContent.aspx?aid="+A_ID+"" + temp + "&amp;page=" + (page - 1) + "\">上页</a> ";
        pageContent += "<a href=\"WapContent.aspx?aid="+A_ID+"" + temp + "&amp;page=" + (page + 1) + "\">下页</a> ";
        pageContent += "<a href=\"WapContent.aspx?aid="+A_ID+"" + temp + "&amp;page=" + pgcount + "\">末页</a> ";
        pageContent += "<a href=\"WapContent.aspx?aid="+A_ID+"" + temp + "&amp;page=1\">全部</a><br/>";
        pageContent += " 第" + page + "/" + pgcount + "页";
        // The m_p input's value reaches the go request through the WML variable $(m_p) in the
        // postfield below.
        pageContent += "<input type=\"text\" name=\"m_p\" size=\"2\" value=\"" + page + "\"/>";
        pageContent += "<anchor>提交";
        pageContent += "<go href=\"WapContent.aspx\" method=\"get\">";
        pageContent += "<postfield name=\"page\" value=\"$(m_p)\"/>";
        pageContent += "<postfield name=\"aid\" value=\"" + A_ID + "\"/>";
        if (spID != "-1")
        {
            // Here spID sits inside an attribute, so it is HTML-encoded; in the hrefs above it is
            // URL-encoded.
            pageContent += "<postfield name=\"spID\" value=\"" + HttpUtility.HtmlEncode(spID) + "\"/>";
        }

        pageContent += "</go></anchor>";
        return pageContent;
    }
    public M_UserInfo GetUserInfo(string spID)
    {
        // Exactly two non-empty parts are required, so a name or hash that contains '_' does not
        // get a lookup. Any other shape returns a new M_UserInfo(true) without querying.
        string[] log = spID.Split(new char[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
        if (log.Length == 2)
        {
            B_User bll = new B_User();
            return bll.WapLogUser(log[0], log[1]);
        }
        M_UserInfo mu = new M_UserInfo(true);
        return mu;
    }
}

/*
 * Renders a chat transcript as raw HTML written straight to the response, with the "type" query
 * value choosing what is shown. The logged-in user's Duid record must exist and supplies
 * DendLogtime, which bounds the messages by Caddtime. Types 1 and 2 merge matching notices into
 * the shared dt table through select before Show writes every row. Types 2, 3 and 4 then switch
 * each unread message addressed to the user from ChatType 0 to 2, lowering the user's Dmessage
 * counter by one each time but never below zero. Type 4 covers all of the user's conversations
 * rather than a single pair.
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
using EvreTix.Common;
using System.Data.SqlClient;
using EvreTix.Model;

public partial class _3D_ShowChat : System.Web.UI.Page
{
    B_DChat bd = new B_DChat();
    B_Duser bdu = new B_Duser();
    B_User bu = new B_User();
    B_Daffiche bdf = new B_Daffiche();
    B_DShowUser busdll = new B_DShowUser();
    /// <summary>
    /// Shared by Page_Load, Show and select: Show renders whatever dt holds at the moment it is
    /// called, so each case must fill dt first.
    /// </summary>
    System.Data.DataTable dt = new System.Data.DataTable();
    protected void Page_Load(object sender, EventArgs e)
    {
        int uid = bu.GetLogin().UserID;
        string bid = "";
        DataTable dtdf = new DataTable();
        string type = "";
        M_Duser mu = new M_Duser();


        // type stays "" when absent, and "" matches no case in the switch below, so nothing is
        // rendered.
        if (Request.QueryString["type"] != null)
        {
            type = Request.QueryString["type"].ToString();
        }

        // With type 2 the uid parameter identifies a show (DuShow) and is mapped to the Duid of
        // the first Dutype=1 record for it; otherwise it is taken as the partner's id directly. If
        // no record matches, bid stays "".
        if (Request.QueryString["uid"] != null)
        {
            if (type == "2")
            {
                // The query value is converted to a number before it is concatenated into the
                // filter.
                DataTable dtdiry = bdu.Select_Where(" Dutype=1 and DuShow=" + DataConverter.CLng(Request.QueryString["uid"]), " * ","");
                if (dtdiry.Rows.Count > 0)
                {
                    bid = dtdiry.Rows[0]["DUid"].ToString();
                }
            }
            else
            {
                bid = DataConverter.CLng(Request.QueryString["uid"]).ToString();
            }
        }
        // Every rendering path depends on this row; with no row for the logged-in user the page
        // writes nothing.
        DataTable dtmu = bdu.Select_Where(" Duid=" + uid, " * ","");
        if (dtmu.Rows.Count > 0)
        {
            // fbtime is later compared against Caddtime, so only messages added at or after this
            // time appear.
            string fbtime = dtmu.Rows[0]["DendLogtime"] == null ? DateTime.Now.ToString() : dtmu.Rows[0]["DendLogtime"].ToString();
            switch (type)
            {
                //公告
                case "1":
                    // Case 1 shows notices only: active ones (Duserstate=0) whose DendTime is
                    // already past, newest first. The three columns are added because dt starts
                    // empty and select and Show read exactly these fields.
                    dtdf = bdf.Select_Where(" Duserstate=0 and DendTime<='" + DateTime.Now.ToString() + "'", " * ", " Daddtime desc");
                    dt.Columns.Add(new DataColumn("Ccontent", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("ChatType", System.Type.GetType("System.String")));
                    dt.Columns.Add(new DataColumn("Ctitle", System.Type.GetType("System.String")));
                    select(dtdf, DataConverter.CLng(dtmu.Rows[0]["Dutype"]));
                    Show();
                    break;
                case "2":
                    dtdf = bdf.Select_Where(" Duserstate=0 and DendTime<='" + DateTime.Now.ToString() + "'", " * ", " Daddtime desc");
                    // Pair conversation: the partner's messages to me plus mine to the partner,
                    // both with ChatType 0 or 2. User names go through EscapeSql so they fit
                    // inside the quoted literals.
                    dt = bd.Select_Where(" (ChatType=0  or ChatType=2) and ((Ctouid=" + uid + " and Cadduser='" + EscapeSql(bu.GetUserByUserID(DataConverter.CLng(bid)).UserName) + "') or (Ctouid=" + bid + " and Cadduser='" + EscapeSql(bu.GetLogin().UserName) + "'))  and Caddtime>='" + fbtime + "' ", " * ", " ");
                    // Notices are added after the chat rows are loaded so that they sit above
                    // them. The receipt loop below runs only after Show, so the page still renders
                    // these messages as they were loaded.
                    select(dtdf, DataConverter.CLng(dtmu.Rows[0]["Dutype"]));
                    Show();
                    // Each row is reloaded by ChatID. Only messages sent to this user and still at
                    // ChatType 0 count; once set to 2 they are skipped on the next request, so
                    // each message lowers the counter only once.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        M_DChat mdc = bd.GetSelect(DataConverter.CLng(dt.Rows[i]["ChatID"]));
                        if (mdc.Ctouid == uid && mdc.ChatType == 0)
                        {
                            // The user record is reloaded on every hit so that each decrement
                            // starts from the last saved value. Example: Dmessage 3 and two unread
                            // messages leave 1; Dmessage 0 stays 0.
                            mu = bdu.ConvertMD(bdu.Select_Where(" Duid=" + uid, " * ",""));
                            if (mu.Dmessage <= 0)
                            {
                                mu.Dmessage = 0;
                            }
                            else
                            {
                                mu.Dmessage = mu.Dmessage - 1;
                            }
                            bdu.GetUpdate(mu);
                            mdc.ChatType = 2;
                            bd.GetUpdate(mdc);
                        }
                    }
                    break;
                //刷新

                case "3":
                    if (dtmu.Rows.Count > 0)
                    {
                        // Case 3 reruns the case 2 query without notices, so repeated refreshes
                        // return only the conversation since fbtime.
                        dt = bd.Select_Where(" (ChatType=0 or ChatType=2) and ((Ctouid=" + uid + " and Cadduser='" + EscapeSql(bu.GetUserByUserID(DataConverter.CLng(bid)).UserName) + "') or (Ctouid=" + bid + " and Cadduser='" + EscapeSql(bu.GetLogin().UserName) + "'))  and Caddtime>='" + fbtime + "' ", " * ", " ");
                        Show();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            M_DChat mdc = bd.GetSelect(DataConverter.CLng(dt.Rows[i]["ChatID"]));
                            if (mdc.Ctouid == uid && mdc.ChatType == 0)
                            {
                                mu = bdu.ConvertMD(bdu.Select_Where(" Duid=" + uid, " * ",""));
                                if (mu.Dmessage <= 0)
                                {
                                    mu.Dmessage = 0;
                                }
                                else
                                {
                                    mu.Dmessage = mu.Dmessage - 1;
                                }
                                bdu.GetUpdate(mu);
                                mdc.ChatType = 2;
                                bd.GetUpdate(mdc);
                            }
                        }
                    }
                    break;
                case "4":

                    string hyname = "";

                    hyname = bu.GetUserByUserID(DataConverter.CLng(uid)).UserName;

                    // Every message to the user, plus every message the user sent to a nonzero
                    // recipient, since fbtime.
                    dt = bd.Select_Where(
                          "  (ChatType=0 or ChatType=2)  and ((Ctouid=" + uid + ") " +//会员ID=登录的一方
                        "or (Cadduser='" + EscapeSql(hyname) + "' and Ctouid<>0)) " +//会员名=登录名称
                        "and Caddtime>='" + fbtime + "'"
                        , " * ", " ");




                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // One entry per message: "sender To recipient time", then the content.
                        // Names are HTML-encoded, while the content is URL-decoded and written as
                        // stored.
                        Response.Write(HttpUtility.HtmlEncode(dt.Rows[i]["Cadduser"].ToString()) + "&nbsp;To&nbsp;" + HttpUtility.HtmlEncode(bu.GetUserByUserID(DataConverter.CLng(dt.Rows[i]["Ctouid"])).UserName) + "&nbsp;&nbsp;" + DataConverter.CDate(dt.Rows[i]["Caddtime"]).ToShortTimeString() + "<br />&nbsp;&nbsp; " + Server.UrlDecode(dt.Rows[i]["Ccontent"].ToString()) + "<br />");

                        // Same read-marking as in cases 2 and 3, run after each entry is written.
                        M_DChat mdc = bd.GetSelect(DataConverter.CLng(dt.Rows[i]["ChatID"]));
                        if (mdc.Ctouid == uid && mdc.ChatType == 0)
                        {
                            mu = bdu.ConvertMD(bdu.Select_Where(" Duid=" + uid, " * ",""));
                            if (mu.Dmessage <= 0)
                            {
                                mu.Dmessage = 0;
                            }
                            else
                            {
                                mu.Dmessage = mu.Dmessage - 1;
                            }
                            bdu.GetUpdate(mu);
                            mdc.ChatType = 2;
                            bd.GetUpdate(mdc);
                        }
                    }
                    Response.Write("<br /><br />");
                    break;


            }
        }

    }
    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes "".
    /// Example: O'Neil becomes O''Neil.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    /// <summary>
    /// ChatType 3 or 4 rows are notices, shown in red with title and content and with newlines
    /// turned into &lt;br /&gt;. Rows sent by the logged-in user are shown in blue, and all others
    /// plain. Output always ends with two line breaks.
    /// </summary>
    private void Show()
    {
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            //公告
            if (DataConverter.CLng(dt.Rows[i]["ChatType"]) == 3 || DataConverter.CLng(dt.Rows[i]["ChatType"]) == 4)
                Response.Write("<font color=\"red\" >【Notice】：" + Server.UrlDecode(dt.Rows[i]["Ctitle"].ToString()) + "<br />" + Server.UrlDecode(dt.Rows[i]["Ccontent"].ToString()).Replace("\n", "<br />") + "</font><br />");
            else if (dt.Rows[i]["Cadduser"].ToString() == bu.GetLogin().UserName)
            {
                Response.Write("<font color=\"blue\" >" + HttpUtility.HtmlEncode(dt.Rows[i]["Cadduser"].ToString()) + "&nbsp;&nbsp;" + DataConverter.CDate(dt.Rows[i]["Caddtime"]).ToShortTimeString() + " </font><br />&nbsp;&nbsp;" + Server.UrlDecode(dt.Rows[i]["Ccontent"].ToString()) + "<br />");
            }
            else
            {
                Response.Write(HttpUtility.HtmlEncode(dt.Rows[i]["Cadduser"].ToString()) + "&nbsp;&nbsp;" + DataConverter.CDate(dt.Rows[i]["Caddtime"]).ToShortTimeString() + "<br />&nbsp;&nbsp; " + Server.UrlDecode(dt.Rows[i]["Ccontent"].ToString()) + "<br />");
            }
        }
        Response.Write("<br /><br />");

    }
    /// <summary>
    /// Keeps notices whose Dsendto equals the user's Dutype or is "0". Each kept notice is inserted
    /// at index 0 with ChatType 4, which reverses the input order: newest-first rows A, B end up as
    /// B, A, followed by the chat rows.
    /// </summary>
    private void select(System.Data.DataTable dtdf, int dutype)
    {
        for (int j = 0; j < dtdf.Rows.Count; j++)
        {
            if (dutype == DataConverter.CLng(dtdf.Rows[j]["Dsendto"]) || dtdf.Rows[j]["Dsendto"].ToString() == "0")
            {
                DataRow dr = dt.NewRow();
                dr["Ccontent"] = dtdf.Rows[j]["DafficheContent"].ToString();
                dr["ChatType"] = 4;
                dr["Ctitle"] = dtdf.Rows[j]["DafficheTitle"].ToString();
                dt.Rows.InsertAt(dr, 0);
            }
        }
    }
}

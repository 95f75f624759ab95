/*
 * Shows the logged-in user's bets, newest first, five to a page, with first, previous, next and
 * last links plus a page dropdown. Page_Load checks the login, reads the user name, and on the
 * first request loads that user's bets and hands them to Bind. Bind takes the page number from the
 * posted dropdown or the query string and fills the grid and pager. The public methods turn a
 * bet's match id, type code and bet id into display strings. GetMatchContent reloads the bet and
 * its game through the shared model fields, overwriting them on each call.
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

public partial class manage_GuessGame_GuessGameMybet : System.Web.UI.Page
{
    B_GuessBet b_GuessBet = new B_GuessBet();
    M_GuessBet m_GuessBet = new M_GuessBet();

    B_GuessGame b_GuessGame = new B_GuessGame();
    M_GuessGame m_GuessGame = new M_GuessGame();

    B_User buser = new B_User();
    M_UserInfo m_UserInfo = new M_UserInfo();

    string username = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        m_UserInfo = buser.GetLogin();
        username = m_UserInfo.UserName;

        // Only the first request queries and binds. A dropdown change redirects to a GET with the
        // page in the query string, so every page switch arrives here as a first request.
        if (!IsPostBack)
        {
            DataTable dt = new DataTable();
            // Quotes in the name are doubled to fit inside the string literal, so O'Neil becomes
            // O''Neil.
            dt = b_GuessBet.Select_Where(" userName='" + (username ?? "").Replace("'", "''") + "'"
                , "*", " betTime DESC");

            if (dt != null)
            {
                this.Bind(dt);
            }
        }
    }
    //绑定
    private void Bind(DataTable dd)
    {
        int CurrentPage; //当前第多少页
        // With no posted dropdown and no query value, Convert.ToInt32(null) gives 0, which is then
        // raised to page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int CId = CurrentPage; //CId(CurrentPage) = 页数
        if (CId <= 0)
        {
            CId = 1;
        }
        DataTable myData = dd;
        PagedDataSource objpds = new PagedDataSource();
        objpds.DataSource = myData.DefaultView;
        objpds.AllowPaging = true;
        objpds.PageSize = 5;                   //1页只显示x条数据
        // CurrentPageIndex is zero-based, so page 1 maps to index 0.
        objpds.CurrentPageIndex = CId - 1;
        gvCard.DataSource = objpds;
        gvCard.DataBind();

        Allnum.Text = myData.DefaultView.Count.ToString();      //共多少条记录
        int CPages = objpds.PageCount;                          //总页数  
        int CPage1 = CId - 1;
        int CPage2 = CId + 1;
        int Toppage1 = CPages;
        // Example: 12 rows at 5 per page give 3 pages. On page 3 the next link stays at 3 and is
        // disabled. On page 1 the previous target becomes 0 and that link is disabled.
        if (CPages <= CId) //当前总页数小于当前页数
        {
            CPage2 = CPages;  //下一页
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (CPage1 <= 0) //当前页数小于0
        {
            CPage1 = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        
        // The first-page link passes 0, which Bind raises to page 1. Query string keys match
        // without regard to case, so Currentpage reaches the CurrentPage lookup.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + CPage1 + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + CPage2 + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + Toppage1 + ">尾页</a>";

        Nowpage.Text = CId.ToString();                          //当前第几页
        PageSize.Text = CPages.ToString();                      //共多少页
        pagess.Text = objpds.PageSize.ToString();               //每页多少条记录
        // The items persist in view state across postbacks, so adding them again would duplicate
        // every page number.
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= CPages; i++) //数据库里总共有多少页 //for循环添加绑定多少页
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        // Setting SelectedValue to a value that is not in the list throws, so a page number beyond
        // the page count leaves the selection unchanged.
        if (DropDownList1.Items.FindByValue(CId.ToString()) != null)
        {
            DropDownList1.SelectedValue = CId.ToString();   //传递当前页数到DropDownList1。然后绑定到DDL
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Redirecting turns the postback into a GET. Request.Form is then empty, so Bind reads the
        // page from the query string.
        Response.Redirect("GuessGameMybet.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
    /// <summary>
    /// 获得比赛时间
    /// </summary>
    /// <param name="matchID"></param>
    /// <returns></returns>
    public string GetMatchTime(int matchID)
    {
        return b_GuessGame.GetSelect(matchID).matchTime.ToString();
    }
    /// <summary>
    /// 获得比赛类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetMatchType(string type)
    {
        // Codes outside "0" and "1" return an empty string.
        switch (type)
        {
            case "0":
                return "让分";
            case "1":
                return "大小";
            default:
                return "";
        }

    }
    /// <summary>
    /// 获得竞猜内容
    /// </summary>
    /// <param name="betID"></param>
    /// <param name="betRemark"></param>
    /// <returns></returns>
    public string GetMatchContent(int betID, string betRemark)
    {
        // A non-empty remark is returned verbatim, and both database lookups are skipped.
        if (!string.IsNullOrEmpty(betRemark))
        {
            return betRemark;
        }

        m_GuessBet = b_GuessBet.GetSelect(betID);
        m_GuessGame = b_GuessGame.GetSelect(m_GuessBet.betGameID);

        string text = m_GuessGame.firstTeam + " VS " + m_GuessGame.secondTeam + "<br/>";

        // For type 0, betTeam picks the first or second team's return. For type 1, it picks the
        // over or under return. Any other type or team value leaves only the matchup line.
        switch (m_GuessBet.betType)
        {
            case 0://让分
                switch (m_GuessBet.betTeam)
                {
                    case 0:
                        text += "[" + m_GuessGame.concedePoints + "] (" + m_GuessGame.firstTeam + " @ " + m_GuessGame.firstReturn + ")";
                        break;
                    case 1:
                        text += "[" + m_GuessGame.concedePoints + "] (" + m_GuessGame.secondTeam + " @ " + m_GuessGame.secondReturn + ")";
                        break;
                }
                break;
            case 1://大小
                switch (m_GuessBet.betTeam)
                {
                    case 0:
                        text += "[" + m_GuessGame.bsPoints + "] (总分大于" + m_GuessGame.bsPoints + " @ " + m_GuessGame.bigPReturn + ")";
                        break;
                    case 1:
                        text += "[" + m_GuessGame.bsPoints + "] (总分小于" + m_GuessGame.bsPoints + " @ " + m_GuessGame.sPReturn + ")";
                        break;
                }
                break;
        }
        //判断比赛是否结束并显示
        if (m_GuessGame.IsOver == "1" || m_GuessGame.IsOver == "3")
        {
            text += "<br/>( 未结束 )";
        }
        else if (m_GuessGame.IsOver == "2")
        {
            if (m_GuessGame.score != null && m_GuessGame.score != "")
            {
                text += "<br/>( 比分 " + m_GuessGame.score + " )";

            }
            else
            {
                text += "<br/>( 比赛取消 )";
            }
        }
        return text;
    }

}

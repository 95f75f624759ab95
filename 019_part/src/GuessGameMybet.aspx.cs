/*
 * Shows one user's bets, five per page, newest first, along with formatting helpers that turn
 * match and bet data into display text. On the first request Page_Load resolves the userID query
 * value to a user name and that user's MP balance, then queries the bets for that name and passes
 * the table to Bind. Bind wraps the rows in a PagedDataSource and takes the page number from the
 * posted DropDownList1 value or the CurrentPage query value. It then binds gvCard and writes the
 * first, previous, next and last links, the counters and the page list. Choosing a page in the
 * list redirects back with that page and the same userID, so the binding runs again as a fresh
 * GET.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.SQLDAL;

public partial class manage_GuessGame_GuessGameMybet : System.Web.UI.Page
{
    B_GuessBet b_GuessBet = new B_GuessBet();
    M_GuessBet m_GuessBet = new M_GuessBet();

    B_GuessGame b_GuessGame = new B_GuessGame();
    M_GuessGame m_GuessGame = new M_GuessGame();

    B_GuessMP b_GuessMP = new B_GuessMP();

    B_User buser = new B_User();
    M_UserInfo m_UserInfo = new M_UserInfo();
    /// <summary>
    /// Stays empty when no userID is given, so the bet query then matches userName=''.
    /// </summary>
    public string username = "";
    /// <summary>
    /// Set only when a userID is supplied, otherwise left at 0.
    /// </summary>
    public double MP;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["userID"]))
            {
                m_UserInfo = buser.GetUserByUserID(Convert.ToInt32(Request.QueryString["userID"]));
                username = m_UserInfo.UserName;
                MP = b_GuessMP.GetMpByUN(username).MPNum;
            }

            DataTable dt = new System.Data.DataTable();
            // Single quotes in the name are doubled so it stays inside the SQL string literal, and
            // a null name becomes empty.
            dt = b_GuessBet.Select_Where(" userName='" + (username ?? "").Replace("'", "''") + "'", "*", " betTime DESC");
            if (dt != null)
            {
                Bind(dt);
            }
        }

    }

    private void Bind(DataTable dd)
    {
        System.Data.DataTable dtblSites = dd;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dtblSites.DefaultView;
        DataTable dtbl = dtblSites;

        pds.AllowPaging = true;
        pds.PageSize = 5;

        int CurrentPage;
        // A posted list value takes precedence over the query string. A missing CurrentPage
        // converts to 0.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int PageNow = CurrentPage;

        // Zero, negative or missing page numbers fall back to page 1. The first-page link sends 0
        // and so shows page 1.
        if (PageNow <= 0)
        {
            PageNow = 1;
        }
        // PagedDataSource page indexes start at 0, so page 1 is index 0.
        pds.CurrentPageIndex = PageNow - 1;
        gvCard.DataSource = pds;
        gvCard.DataBind();
        // Total number of bets for the user, not just those on this page.
        Allnum.Text = dtbl.DefaultView.Count.ToString();
        int pages = pds.PageCount;
        int PageCurrent = pds.CurrentPageIndex;
        int uppg = PageNow - 1;
        int downpg = PageNow + 1;
        int npgcount = pages;


        // For example, 12 bets give 3 pages. On page 3 or beyond, the next-page link points to
        // page 3 and is disabled.
        if (pages <= PageNow)
        {
            downpg = pages;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage holds the previous-page link. On page 1, uppg becomes 0 and the link is
        // disabled.
        if (uppg <= 0)
        {
            uppg = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }

        // Every link carries userID so that the same user's bets are queried again. The value is
        // inserted as received.
        Toppage.Text = "<a href=?Currentpage=0&userID=" + Request.QueryString["userID"] + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + uppg + "&userID=" + Request.QueryString["userID"] + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + downpg + "&userID=" + Request.QueryString["userID"] + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + npgcount + "&userID=" + Request.QueryString["userID"] + ">尾页</a>";

        Nowpage.Text = PageNow.ToString();
        PageSize.Text = pages.ToString();
        pagess.Text = pds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= pages; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = CurrentPage.ToString();
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The redirect restarts the page as a GET, so Page_Load and Bind run again with the chosen
        // page.
        Response.Redirect("GuessGameMybet.aspx?Currentpage=" + DropDownList1.SelectedValue + "&userID=" + Request.QueryString["userID"]);
    }
    /// <summary>
    /// 获取比赛时间
    /// </summary>
    /// <param name="matchID"></param>
    /// <returns></returns>
    public string GetMatchTime(int matchID)
    {
        // Loads the whole match record just to format its start time.
        return b_GuessGame.GetSelect(matchID).matchTime.ToString();
    }
    /// <summary>
    /// 获取盘口玩法类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetMatchType(string type)
    {
        // "0" is the handicap type and "1" is the over/under type. Any other code gives an empty
        // string.
        switch (type)
        {
            case "0"://让分
                return "让分";
            case "1"://大小
                return "大小";
            default:
                return "";
        }
    }
    /// <summary>
    /// 获取玩法内容
    /// </summary>
    /// <param name="betID"></param>
    /// <param name="betRemark"></param>
    /// <returns></returns>
    public string GetMatchContent(int betID, string betRemark)
    {
        // A stored remark is shown as it is. Only when it is null or empty is the text built from
        // the bet and its match.
        if (betRemark != null && betRemark!="")
        {
            return betRemark;
        }
        else
        {
            m_GuessBet = b_GuessBet.GetSelect(betID);
            m_GuessGame = b_GuessGame.GetSelect(m_GuessBet.betGameID);

            string matchContent =m_GuessGame.firstTeam +" VS "+ m_GuessGame.secondTeam + "<br/>";

            switch (m_GuessBet.betType)
            {
                case 0://让分
                    switch (m_GuessBet.betTeam)//让分的方向选择
                    {
                        case 0://选择队伍1
                            // Gives "[points] (team @ odds)". For example, concedePoints "-1.5",
                            // firstTeam "A" and firstReturn "1.9" give "[-1.5] (A @ 1.9)".
                            matchContent +="[" +m_GuessGame.concedePoints + "] (" + m_GuessGame.firstTeam + " @ " + m_GuessGame.firstReturn + ")";
                            break;
                        case 1://选择队伍2
                            matchContent +="[" + m_GuessGame.concedePoints + "] (" + m_GuessGame.secondTeam + " @ " + m_GuessGame.secondReturn + ")";
                            break;
                    }
    
                    break;
                case 1://大小盘
                    switch (m_GuessBet.betTeam)
                    {
                        case 0:
                            // Over bets use bigPReturn and under bets use sPReturn. The bsPoints
                            // line appears both in brackets and in the label.
                            matchContent +="[" + m_GuessGame.bsPoints + "] (总分大于"+ m_GuessGame.bsPoints +" @ " + m_GuessGame.bigPReturn + ")";
                            break;
                        case 1:
                            matchContent +="[" +  m_GuessGame.bsPoints + "] (总分小于"+ m_GuessGame.bsPoints +" @ " + m_GuessGame.sPReturn + ")";
                            break;
                    }
                    break;
            }

            // Status "1" or "3" adds a not-finished note. Status "2" adds the score, or a
            // cancelled note when the score is empty. Other statuses add nothing.
            if (m_GuessGame.IsOver == "1" || m_GuessGame.IsOver == "3") //未开始或者正在进行中
            {
                matchContent += "<br/>( 未结束 )";
            }
            else if (m_GuessGame.IsOver == "2") //已结束的游戏
            {
                if (m_GuessGame.score != null && m_GuessGame.score != "")
                {
                    matchContent += "<br/>( 比分 " + m_GuessGame.score + " )";
                }
                else //比赛取消
                {
                    matchContent += "<br/>( 比赛取消 )";
                }
            }

            return matchContent;
        }
        
    }
}

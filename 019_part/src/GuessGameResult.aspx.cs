/*
 * Shows an admin a match's stored details and, on submit, records the final handicap and
 * over/under results and then settles the match's bets. Page_Load reads matchID from the query
 * string, loads the game into the m_GuessGame field and fills the display fields. On a postback it
 * runs again before EBtnSubmit_Click, so the handler works on a freshly loaded game. The handler
 * saves the game as finished and fetches four groups of bets (two markets, two sides each). For
 * each market it picks one outcome by comparing the entered result with the stored line, writes
 * each bet's betWin, and credits the bettor's balance record for wins and pushes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_GuessGame_GuessGameResult : System.Web.UI.Page
{
    /// <summary>
    /// Holds the game being viewed. It is reloaded in Page_Load on every request, including the
    /// postback that runs EBtnSubmit_Click, and that handler then changes and saves it.
    /// </summary>
    EvreTix.Model.M_GuessGame m_GuessGame = new EvreTix.Model.M_GuessGame();
    EvreTix.BLL.B_GuessGame b_GuessGame = new EvreTix.BLL.B_GuessGame();
    EvreTix.BLL.B_GuessBet b_GuessBet = new EvreTix.BLL.B_GuessBet();
    /// <summary>
    /// m_GuessBet and m_GuessMP are scratch records, overwritten for each bet and each bettor
    /// inside the settlement loops; nothing in them carries over between requests.
    /// </summary>
    EvreTix.Model.M_GuessBet m_GuessBet = new EvreTix.Model.M_GuessBet();
    EvreTix.BLL.B_GuessMP b_GuessMP = new EvreTix.BLL.B_GuessMP();
    EvreTix.Model.M_GuessMP m_GuessMP = new EvreTix.Model.M_GuessMP();
    /// <summary>
    /// Stays 0 when the query string has no matchID or an empty one. The click handler also splices
    /// this value into its four bet queries.
    /// </summary>
    private int matchID;
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        // The login check runs before anything is read or displayed.
        badmin.CheckIsLogin();
        if (Request.QueryString["matchID"] != null && Request.QueryString["matchID"] != "")
        {
            // Convert.ToInt32 throws FormatException for a non-numeric value, so such a request
            // fails here.
            matchID = Convert.ToInt32(Request.QueryString["matchID"]);
        }
        //页面数据绑定  
        m_GuessGame = b_GuessGame.GetSelect(matchID);
        B_GuessGameCate b_GGC = new B_GuessGameCate();
        // The category name comes from a second lookup keyed by the game's matchType, so matchType
        // must convert to an int for the page to load.
        txtmatchType.Text =b_GGC.GetSelect( Convert.ToInt32(m_GuessGame.matchType)).GuessCateName;
        txtGameTime.Text = m_GuessGame.matchTime.ToString();
        txtFirstTeam.Text = m_GuessGame.firstTeam;
        txtFirstReturn.Text = m_GuessGame.firstReturn;
        txtBPReturn.Text = m_GuessGame.bigPReturn;
        txtSecondTeam.Text = m_GuessGame.secondTeam;
        txtSecondReturn.Text = m_GuessGame.secondReturn;
        txtSPReturn.Text = m_GuessGame.sPReturn;
        txtConcedePoints.Text = m_GuessGame.concedePoints;
        txtBSPoints.Text = m_GuessGame.bsPoints;
        txtOverTime.Text = m_GuessGame.OverTime.ToString();

    }
    /// <summary>
    /// 提交已公布竞猜结果的比赛信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        // The game was just reloaded in Page_Load, so this checks the stored state. A game already
        // marked "2" is not settled again, and Response.Redirect(url) ends the response, so
        // nothing below runs.
        if (m_GuessGame.IsOver == "2")
        {
            Response.Redirect("../GuessGame/GuessGameManage.aspx");
        }
        // "2" marks the game as finished. The entered handicap result, over/under result and score
        // are copied onto the game before it is saved further down.
        m_GuessGame.IsOver = "2";
        m_GuessGame.concedeResult = txtConResult.Text;
        m_GuessGame.bsResult = txtBSResult.Text;
        m_GuessGame.score = txtScore.Text;
        //确定让球结果
        double concedeResult = Convert.ToDouble(m_GuessGame.concedeResult);
        double concedePoints = Convert.ToDouble(m_GuessGame.concedePoints);
        //确定大小球结果
        double bszResult = Convert.ToDouble(m_GuessGame.bsResult);
        double bszPoints = Convert.ToDouble(m_GuessGame.bsPoints);
        //主队的赔率
        double ft_return = Convert.ToDouble(m_GuessGame.firstReturn);
        //投注人，投注了主队让球，投注的用户ID
        System.Data.DataTable dt_concede_first = new System.Data.DataTable();
        // betType 0 selects handicap bets and betTeam 0 the first team. The other three queries
        // cover the remaining betType/betTeam combinations of 0 and 1 in the same way, and their
        // rows supply the ID column used below.
        dt_concede_first = b_GuessBet.Select_Where(" betGameID=" + this.matchID + " and betType=0 and betTeam=0", "*", "");
        //投注人，投注了客队让球，投注的用户ID
        double st_return = Convert.ToDouble(m_GuessGame.secondReturn);
        System.Data.DataTable dt_concede_second = new System.Data.DataTable();
        dt_concede_second = b_GuessBet.Select_Where(" betGameID=" + this.matchID + " and betType=0 and betTeam=1", "*", "");
        //投注人，投注了大球，投注的用户ID
        double bp_return = Convert.ToDouble(m_GuessGame.bigPReturn);
        System.Data.DataTable dt_bs_bigPoint = new System.Data.DataTable();
        dt_bs_bigPoint = b_GuessBet.Select_Where(" betGameID=" + this.matchID + " and betType=1 and betTeam=0", "*", "");
        //投注人，投注了小球，投注的用户ID
        double sp_return = Convert.ToDouble(m_GuessGame.sPReturn);
        System.Data.DataTable dt_bs_smallPoint = new System.Data.DataTable();
        dt_bs_smallPoint = b_GuessBet.Select_Where(" betGameID=" + this.matchID + " and betType=1 and betTeam=1", "*", "");
        // The game is saved as finished before any bet is touched. If settlement throws partway,
        // the game stays marked "2" and the check above turns away a second submit.
        b_GuessGame.GetUpdate(m_GuessGame);
        //进入判断，计算输赢。
        //当主队赢的时候
        if ((concedeResult > concedePoints))
        {
            //主队赢，投注主队赢的用户
            if (dt_concede_first != null && dt_concede_first.Rows.Count > 0)
            {
                // For the handicap market, a result above the line pays first-team bets, an equal
                // result returns all stakes, and a result below pays second-team bets. Only one of
                // the three comparisons holds, so each bet is settled once.
                for (int i = 0; i < dt_concede_first.Rows.Count; i++)
                {
                    // Each bet is reloaded as a full record by its ID, and that record is what
                    // GetUpdate saves.
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_first.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // betWin holds net profit: a stake of 100 at odds 1.85 gives 100 * 0.85 = 85.
                    m_GuessBet.betWin = money * (ft_return - 1);
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    // An ID of 0 means no balance record was found for the user name. The bet
                    // result is still saved, but no credit is made.
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        // The credit is stake times odds, which is stake plus profit: 100 at 1.85
                        // adds 185 to MPNum.
                        m_GuessMP.MPNum = mp + (money * ft_return);
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //主队赢，投注客队赢的用户
            if (dt_concede_second != null && dt_concede_second.Rows.Count > 0)
            {
                for (int i = 0; i < dt_concede_second.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_second.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // A losing bet gets betWin equal to minus its stake, and its owner's balance
                    // record is neither read nor changed.
                    m_GuessBet.betWin = -money;
                    b_GuessBet.GetUpdate(m_GuessBet);
                }
            }
        }
        //让球结果，打平
        if ((concedeResult == concedePoints))
        {
            //打平，投注主队赢的用户
            if (dt_concede_first != null && dt_concede_first.Rows.Count > 0)
            {
                // Exact equality of the two doubles counts as a push: a result of 2 against a line
                // of 2 settles both sides here.
                for (int i = 0; i < dt_concede_first.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_first.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // A push records zero profit and credits back the plain stake, for example 100
                    // for a 100 bet.
                    m_GuessBet.betWin = 0;
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //打平，投注客队赢的用户
            if (dt_concede_second != null && dt_concede_second.Rows.Count > 0)
            {
                // The second-team side of a push is handled the same way as the first-team side
                // above.
                for (int i = 0; i < dt_concede_second.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_second.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    m_GuessBet.betWin = 0;
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
        }
        //客队赢
        if ((concedeResult < concedePoints))
        {
            //客队赢，投注客队赢的用户
            if (dt_concede_second != null && dt_concede_second.Rows.Count > 0)
            {
                // Below the line the second team wins: a result of 0.5 against a line of 1 pays
                // these bets at secondReturn.
                for (int i = 0; i < dt_concede_second.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_second.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // With secondReturn 2.1, a stake of 100 gives betWin 110 and a credit of 210.
                    m_GuessBet.betWin = money * (st_return - 1);
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money * st_return;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //客队赢，投注主队赢的用户
            if (dt_concede_first != null && dt_concede_first.Rows.Count > 0)
            {
                for (int i = 0; i < dt_concede_first.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_concede_first.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // These first-team bets lose and get betWin equal to minus the stake.
                    m_GuessBet.betWin = -money;
                    b_GuessBet.GetUpdate(m_GuessBet);
                }
            }
        }
//判断大小球结果
        //当大球赢的时候
        if ((bszResult > bszPoints))
        {
            //大球赢，投注大球的用户
            if (dt_bs_bigPoint != null && dt_bs_bigPoint.Rows.Count > 0)
            {
                // Over/under is settled separately from the handicap, on bsResult against
                // bsPoints. A result above pays big-ball bets (betTeam 0), below pays small-ball
                // bets (betTeam 1), and an equal result returns both stakes.
                for (int i = 0; i < dt_bs_bigPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_bigPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // Example: a stake of 50 at bigPReturn 2.0 gives betWin 50 and a credit of
                    // 100.
                    m_GuessBet.betWin = money * (bp_return - 1);
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money * bp_return;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //大球赢，投注小球的用户
            if (dt_bs_smallPoint != null && dt_bs_smallPoint.Rows.Count > 0)
            {
                for (int i = 0; i < dt_bs_smallPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_smallPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    m_GuessBet.betWin = -money;
                    b_GuessBet.GetUpdate(m_GuessBet);
                }
            }
        }
        //平局
        if ((bszResult == bszPoints))
        {
            //平局，投注大球的用户
            if (dt_bs_bigPoint != null && dt_bs_bigPoint.Rows.Count > 0)
            {
                // An over/under push, such as bsResult 3 against bsPoints 3, records zero profit
                // and credits the stake back.
                for (int i = 0; i < dt_bs_bigPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_bigPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    m_GuessBet.betWin = 0;
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //平局，投注小球的用户
            if (dt_bs_smallPoint != null && dt_bs_smallPoint.Rows.Count > 0)
            {
                for (int i = 0; i < dt_bs_smallPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_smallPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    m_GuessBet.betWin = 0;
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
        }
        //当小球赢的时候
        if ((bszResult < bszPoints))
        {
            //小球赢，投注小球的用户
            if (dt_bs_smallPoint != null && dt_bs_smallPoint.Rows.Count > 0)
            {
                for (int i = 0; i < dt_bs_smallPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_smallPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // Same payout rule at sPReturn: a stake of 40 at 1.5 gives betWin 20 and a
                    // credit of 60.
                    m_GuessBet.betWin = money * (sp_return - 1);
                    b_GuessBet.GetUpdate(m_GuessBet);
                    string userName = m_GuessBet.userName;
                    m_GuessMP = b_GuessMP.GetMpByUN(userName);
                    if (m_GuessMP.ID != 0)
                    {
                        double mp = m_GuessMP.MPNum;
                        m_GuessMP.MPNum = mp + money * sp_return;
                        b_GuessMP.GetUpdate(m_GuessMP);
                    }
                }
            }
            //小球赢，投注大球的用户
            if (dt_bs_bigPoint != null && dt_bs_bigPoint.Rows.Count > 0)
            {
                for (int i = 0; i < dt_bs_bigPoint.Rows.Count; i++)
                {
                    m_GuessBet = b_GuessBet.GetSelect(Convert.ToInt32(dt_bs_bigPoint.Rows[i]["ID"]));
                    int money = m_GuessBet.betMoney;
                    // These big-ball bets lose and get betWin equal to minus the stake, with no
                    // balance change.
                    m_GuessBet.betWin = -money;
                    b_GuessBet.GetUpdate(m_GuessBet);
                }
            }
        }
        // Reached after both markets are settled, and returns the admin to the game list.
        Response.Redirect("../GuessGame/GuessGameManage.aspx");
    }
}

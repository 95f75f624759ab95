/*
 * Lets a logged-in user place one bet from a popup, hiding the parent's x_open_win element after
 * each message. Every request reads the match ID, team (0 first, 1 second) and point (0 handicap,
 * 1 over/under) from the query string, and stops once the match is closed or past its OverTime.
 * The first load builds the stake list from config and shows the side, its odds and the payout.
 * The bet button rechecks the cut-off and rejects a repeat bet, then checks the balance, stores
 * the bet and deducts the stake inside a lock.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Model;
using System.Xml;
using EvreTix.Common;

public partial class manage_GuessGame_GuessGameBet : System.Web.UI.Page
{
    B_GuessBet b_GuessBet = new B_GuessBet();
    M_GuessBet m_GuessBet = new M_GuessBet();

    B_GuessGame b_GuessGame = new B_GuessGame();
    M_GuessGame m_GuessGame = new M_GuessGame();
    B_User buser = new B_User();
    /// <summary>
    /// The lock is static, so every request in the application domain shares it; it serializes the
    /// balance read, bet insert and deduction within this process.
    /// </summary>
    private static readonly object betLock = new object();
    public String UserName="";
    /// <summary>
    /// matchid, team and point are set in each Page_Load, which runs before the click handlers read
    /// them.
    /// </summary>
    int matchid;
    int team;
    int point;
    public string GameColor = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        UserName = buser.GetLogin().UserName;
        // A missing parameter converts to 0, so team and point default to the first team and the
        // handicap bet; non-numeric text throws FormatException.
        matchid = Convert.ToInt32(Request.QueryString["ID"]);
        team = Convert.ToInt32(Request.QueryString["team"]);
        point = Convert.ToInt32(Request.QueryString["point"]);

        m_GuessGame = b_GuessGame.GetSelect(matchid);
        // IsOver values 2 and 3 count as closed; Response.End stops the page once the script is
        // written.
        if (m_GuessGame.IsOver == "2" ||
            m_GuessGame.IsOver == "3" ||
            m_GuessGame.OverTime <= DateTime.Now)
        {
            Response.Write("<script>alert('对不起，投注已经结束！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");
            Response.End();
        }

        if (!IsPostBack)
        {

            int MPup = Convert.ToInt32(GetSingleNode("MPup"));
            int MPdown = Convert.ToInt32(GetSingleNode("MPdown"));
            // Stakes step down by 50 from MPup: MPup 500 and MPdown 100 give n = 400/50 + 1 = 9
            // items, 500 down to 100. Integer division drops a remainder, so 500 and 120 give 8
            // items ending at 150. An MPdown at least 50 above MPup gives no items.
            int n = (MPup - MPdown) / 50 + 1;
            for (int i = 0; i < n; i++)
            {
                BetMoney.Items.Add(new ListItem(MPup.ToString()));
                MPup -= 50;
            }

            MatchTime.Text = m_GuessGame.matchTime.ToString();
            FirstTeam.Text = m_GuessGame.firstTeam;
            SecondTeam.Text = m_GuessGame.secondTeam;
            // For over/under bets the team picks the side: team 0 is the over side, paid at
            // bigPReturn, and team 1 is the under side, paid at sPReturn. In both cases TeamCh
            // shows that label instead of a team name.
            switch (team)
            {
                case 0:
                    TeamCh.Text = m_GuessGame.firstTeam;
                    switch (point)
                    {
                        case 0:
                            BetType.Text = "让分" + m_GuessGame.concedePoints;
                            TeamChReturn.Text = m_GuessGame.firstReturn;
                            break;
                        case 1:
                            BetType.Text = "大于" + m_GuessGame.bsPoints;
                            TeamCh.Text = BetType.Text;
                            TeamChReturn.Text = m_GuessGame.bigPReturn;
                            break;
                    }
                    break;
                case 1:
                    TeamCh.Text = m_GuessGame.secondTeam;
                    switch (point)
                    {
                        case 0:
                            BetType.Text = "让分" + m_GuessGame.concedePoints;
                            TeamChReturn.Text = m_GuessGame.secondReturn;
                            break;
                        case 1:
                            BetType.Text = "小于" + m_GuessGame.bsPoints;
                            TeamCh.Text = BetType.Text;
                            TeamChReturn.Text = m_GuessGame.sPReturn;
                            break;
                    }
                    break;
            }
            MoneyReturn.Text = (Convert.ToInt32(GetSingleNode("MPup")) * (Convert.ToDouble(TeamChReturn.Text.Trim()) - 1)).ToString();
        }

        EvreTix.BLL.B_GuessGameCate BLLguessCate;
        BLLguessCate = new EvreTix.BLL.B_GuessGameCate();
        GameColor = BLLguessCate.GetSelect(Convert.ToInt32(m_GuessGame.matchType)).GuessCateColor;
    }

    protected void BetMoney_SelectedIndexChanged(object sender, EventArgs e)
    {
        int betmoney = Convert.ToInt32(BetMoney.SelectedValue);
        // TeamChReturn keeps its text across postbacks in view state, so the odds set on first
        // load are reused here.
        double matchReturn = Convert.ToDouble(TeamChReturn.Text.Trim());

        MoneyReturn.Text = (betmoney * (matchReturn - 1)).ToString();
    }

    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // The cut-off is checked again because the match may have closed since the form was
        // rendered.
        m_GuessGame = b_GuessGame.GetSelect(matchid);
        if (m_GuessGame.IsOver == "2" ||
            m_GuessGame.IsOver == "3" ||
            m_GuessGame.OverTime <= DateTime.Now)
        {
            Response.Write("<script>alert('对不起，投注已经结束！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");
            Response.End();
        }
        
        string UserName = buser.GetLogin().UserName;

        EvreTix.BLL.B_GuessMP b_GuessMP = new EvreTix.BLL.B_GuessMP();
        EvreTix.Model.M_GuessMP m_GuessMP = new EvreTix.Model.M_GuessMP();
        int betmoney = Convert.ToInt32(BetMoney.SelectedValue);

        DataTable dt = new DataTable();
        // A bet by the same user on the same match, bet type and team counts as a repeat.
        // Apostrophes in the user name are doubled for the SQL literal.
        dt = b_GuessBet.Select_Where(" betGameID=" + matchid + " and username='" + (UserName ?? "").Replace("'", "''") + "' and betType=" + point + " and betTeam=" + team + "", "*", "");
        if (dt != null && dt.Rows.Count > 0)
        {
            Response.Write("<script>alert('对不起，不能重复投注！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");
            return;
        }
        lock (betLock)
        {
        m_GuessMP = b_GuessMP.GetMpByUN(UserName);

        if (m_GuessMP.ID != 0)
        {
            if (Convert.ToDouble(m_GuessMP.MPNum) >= betmoney)
            {
                m_GuessBet.userName = UserName;
                m_GuessBet.betTime = System.DateTime.Now;
                m_GuessBet.betGameID = matchid;
                m_GuessBet.betType = point;
                m_GuessBet.betTeam = team;
                m_GuessBet.betMoney = betmoney;
                m_GuessBet.betWin = 0;
                m_GuessBet.betRemark = "";

                // The balance is reduced only when the insert returns a positive value; otherwise
                // no message is written.
                if (b_GuessBet.GetInsert(m_GuessBet) > 0)
                {
                    m_GuessMP.MPNum = Convert.ToDouble(m_GuessMP.MPNum) - betmoney;
                    b_GuessMP.GetUpdate(m_GuessMP);

                    Response.Write("<script>alert('投注成功！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");

                }
            }
            else
            {
                Response.Write("<script>alert('您没有足够的余额！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('您没有足够的余额！');javascript:parent.document.getElementById('x_open_win').style.display=\"none\";</script>");
        }
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Selects the largest stake, then recomputes the payout by calling the change handler
        // directly; that handler ignores its arguments, so nulls are passed.
        BetMoney.SelectedValue = GetSingleNode("MPup");
        BetMoney_SelectedIndexChanged(null, null);
    }
    /// <summary>
    /// Works like the add page's reader: it returns the named child's inner text under
    /// GuessGameConfig, or an empty string on an empty file, a missing node or any exception.
    /// </summary>
    private String GetSingleNode(String Nodetree)
    {
        try
        {
            String Filepath = Server.MapPath("../../config/GuessGameConfig.config");
            String Contents = FileSystemObject.ReadFile(Filepath);
            if (Contents != "")
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(Contents);
                XmlNode xmlnode = xmldoc.SelectSingleNode("GuessGameConfig");
                return (xmlnode.SelectSingleNode(Nodetree).InnerText);
            }
            else
                return "";
        }
        catch (Exception)
        {
            return "";
        }

    }

}

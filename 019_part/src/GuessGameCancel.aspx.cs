/*
 * Cancels a guessing game and refunds its bets. Page_Load requires an admin login, loads the game
 * named by CancelID, shows its teams and prefills txtCancel with a red cancellation line. On
 * submit the game's status is set to "2". Every bet on it is then marked as not won, given the
 * cancel text as its remark, and has its stake added back to the bettor's MP balance.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_GuessGame_GuessGameCancel : System.Web.UI.Page
{
    EvreTix.BLL.B_GuessGame bgg = new EvreTix.BLL.B_GuessGame();

    EvreTix.BLL.B_GuessBet bgb = new EvreTix.BLL.B_GuessBet();
    EvreTix.Model.M_GuessGame m_GuessGame = new EvreTix.Model.M_GuessGame();
    

    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["CancelID"] != null && Request.QueryString["CancelID"] != "")
            {
                int CancelID = Convert.ToInt32(Request.QueryString["CancelID"]);
                m_GuessGame = bgg.GetSelect(CancelID);
                lbGameTeam.InnerText = m_GuessGame.firstTeam+" VS "+ m_GuessGame.secondTeam;
                txtCancel.Text = "<font color=\"red\">取消" + m_GuessGame.firstTeam + " VS " + m_GuessGame.secondTeam + " 比赛</font><br/>";
            }
        }
    }
    /// <summary>
    /// 提交赛事被取消的原因
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["CancelID"] != null && Request.QueryString["CancelID"] != "")
        {
            // A game already at status "2" is sent back to the manage page. Response.Redirect ends
            // the request here, so the refund loop does not run a second time.
            if (bgg.GetSelect(Convert.ToInt32(Request.QueryString["CancelID"])).IsOver == "2")
            {
                Response.Redirect("../GuessGame/GuessGameManage.aspx");
            }
            bgg.GetUpdateStatus(Convert.ToInt32(Request.QueryString["CancelID"]), "2");
            //取消比赛后，退回比赛的竞猜币。
            System.Data.DataTable dt_bet = new System.Data.DataTable();
            B_GuessBet b_gb = new B_GuessBet();
            dt_bet = b_gb.Select_Where(" betGameID=" + Convert.ToInt32(Request.QueryString["CancelID"]), "*", "");
            if (dt_bet != null && dt_bet.Rows.Count > 0)
            {
                M_GuessBet m_gb = new M_GuessBet();
                M_GuessMP m_gmp = new M_GuessMP();
                B_GuessMP b_gmp = new B_GuessMP();
                //对相关比赛的投注积分（竞猜币）转入投注的用户账户
                for (int i = 0; i < dt_bet.Rows.Count; i++)
                {
                    m_gb = b_gb.GetSelect(Convert.ToInt32(dt_bet.Rows[i]["ID"]));
                    m_gb.betWin = 0;
                    m_gb.betRemark = txtCancel.Text;
                    double money = m_gb.betMoney;
                    string userName = m_gb.userName;
                    m_gmp = b_gmp.GetMpByUN(userName);
                    // Bettors with no MP record (ID 0) get no refund, but their bet is still
                    // rewritten below.
                    if (m_gmp.ID != 0)
                    {
                        // Example: a stake of 50 on a balance of 120 leaves 170.
                        m_gmp.MPNum += money;
                        b_gmp.GetUpdate(m_gmp);
                    }
                    b_gb.GetUpdate(m_gb);
                }
            }

            // Shown after the loop, even when the game had no bets.
            function.WriteSuccessMsg("取消成功！", "../GuessGame/GuessGameManage.aspx");
        }
    }
}

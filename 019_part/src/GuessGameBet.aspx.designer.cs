public partial class manage_GuessGame_GuessGameBet
{
    protected global::System.Web.UI.WebControls.Label MatchTime;
    protected global::System.Web.UI.WebControls.Label FirstTeam;
    protected global::System.Web.UI.WebControls.Label SecondTeam;
    protected global::System.Web.UI.WebControls.Label TeamCh;
    protected global::System.Web.UI.WebControls.Label BetType;
    protected global::System.Web.UI.WebControls.Label TeamChReturn;
    protected global::System.Web.UI.WebControls.DropDownList BetMoney;
    protected global::System.Web.UI.WebControls.Label MoneyReturn;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
}

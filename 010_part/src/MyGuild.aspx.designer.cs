using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_MyGuild
{
    protected Label lblUserName;
    protected Label lblWithUserName;
    protected Label lblNowSiqn;
    protected Label lblAllIntegral;
    protected Label lblfullIntegral;
    protected Label lblfuallline;
    protected Label lblUserGame;
    protected Button btnJoin;
    protected Button btnQd;
    protected Label lblAdminUserName;
    protected Label lblCDR;
    protected Label lblGhUserFame;
    protected Label lblGhUserName;
    protected Label lblProffer;
    protected Label lblNewUserName;
    protected HtmlForm form1;
}

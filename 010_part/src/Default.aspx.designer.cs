using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_Default
{
    protected Label lblnichen;
    protected Label lblProffer;
    protected Label lblMessageCount;
    protected Panel Panel1;
    protected TextBox txtUserName;
    protected TextBox txtPwd;
    protected Button btnLogin;
    protected Button btnReg;
    protected Panel Panel2;
    protected Label lblGhName;
    protected Label lblFootUserName;
    protected HtmlForm form1;
}

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_UserEmail
{
    protected TextBox txtEmail;
    protected Button btnReng;
    protected Panel Panel1;
    protected Label lblUserEmail;
    protected Panel Panel2;
    protected HtmlForm form1;
}

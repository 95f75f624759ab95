using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_Article
{
    protected Label lblGHUSerName;
    protected HtmlForm form1;
}

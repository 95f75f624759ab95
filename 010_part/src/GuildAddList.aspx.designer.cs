using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_GuildAddList
{
    protected Panel Panel1;
    protected Panel Panel2;
    protected HtmlForm form1;
}

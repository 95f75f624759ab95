using System.Web.UI.HtmlControls;

public partial class guild_guildcolumn
{
    protected HtmlForm form1;
}

using System.Web.UI.HtmlControls;

public partial class guild_GhWelcomeWord
{
    protected HtmlForm form1;
}

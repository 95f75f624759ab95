using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_GHlink
{
    protected Label Label8;
    protected Label Label9;
    protected Repeater Repeater1;
    protected Repeater Repeater2;
    protected Button Button1;
    protected HtmlForm form1;
}

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_IndexColumn
{
    protected Label Label8;
    protected Label Label9;
    protected Repeater Repeater;
    protected Repeater Repeater1;
    protected HtmlForm form1;
}

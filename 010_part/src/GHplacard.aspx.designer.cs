using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_GHplacard
{
    protected Button btnadd;
    protected TextBox TextBox1;
    protected Button Button1;
    protected Repeater Repeater1;
    protected Label Count;
    protected Label CurrentPage;
    protected Label PageCount;
    protected Label PageSize;
    protected Label FirstPage;
    protected Label RePage;
    protected Label NextPage;
    protected Label EndPage;
    protected Panel panelpage;
    protected HtmlForm form1;
}

using System.Web.UI.WebControls;

public partial class manage_Guild_Disprove
{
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
}

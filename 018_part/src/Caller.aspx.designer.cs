using System.Web.UI.WebControls;

public partial class manage_Guild_Caller
{
    protected Repeater Repeater1;
}

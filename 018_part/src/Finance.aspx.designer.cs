using System.Web.UI.WebControls;

public partial class manage_Guild_Finance
{
    protected CheckBox CheckBoxGameClass;
    protected Repeater Repeater1;
}

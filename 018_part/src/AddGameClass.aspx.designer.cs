using System.Web.UI.WebControls;

public partial class manage_Guild_AddGameClass
{
    protected TextBox txtGClassName;
    protected DropDownList txtGroupID;
}

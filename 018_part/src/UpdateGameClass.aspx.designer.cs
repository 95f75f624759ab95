using System.Web.UI.WebControls;

public partial class manage_Guild_UpdateGameClass
{
    protected TextBox txtGClassName;
    protected TextBox txtGroupID;
}

using System.Web.UI.WebControls;

public partial class manage_Guild_EditSkins
{
    protected TextBox txtSname;
    protected TextBox txtType;
    protected TextBox txtCount;
}

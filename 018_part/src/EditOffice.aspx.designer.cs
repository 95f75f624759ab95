using System.Web.UI.WebControls;

public partial class manage_Guild_EditOffice
{
    protected TextBox txtGName;
    protected TextBox txtOClass;
    protected TextBox txtOlevel;
    protected TextBox txtOUserID;
    protected TextBox txtPermissions;
}

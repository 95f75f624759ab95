using System.Web.UI.WebControls;

public partial class manage_Guild_AddOffice
{
    protected TextBox txtGid;
    protected TextBox txtOClass;
    protected TextBox txtOlevel;
    protected TextBox txtOUserID;
    protected TextBox txtPermissions;
}

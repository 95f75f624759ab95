using System.Web.UI.WebControls;

public partial class manage_Guild_AddSkins
{
    protected Label lbldaohang;
    protected Label lblhead;
}

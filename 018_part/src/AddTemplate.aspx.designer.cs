using System.Web.UI.WebControls;

public partial class manage_Guild_AddTemplate
{
    protected Label lbldaohang;
    protected Label lblhead;
}

using System.Web.UI.WebControls;

public partial class manage_Guild_AddSkinsType
{
    protected Label lbldaohang;
    protected Label lblhead;
}

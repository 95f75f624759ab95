using System.Web.UI.WebControls;

public partial class manage_Guild_AddTemplateGroup
{
    protected Label lbldaohang;
    protected Label lblhead;
}

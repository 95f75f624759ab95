using System.Web.UI.WebControls;

public partial class manage_Guild_AddGHUser
{
    protected Label dahang;
    protected Label lblhead;
    protected Label lblID;
    protected Label lblID2;
}

using System.Web.UI.WebControls;

public partial class manage_Guild_ViewVote
{
    protected Literal LitName;
    protected Literal LitGName;
    protected Literal LitLid;
    protected Literal LitCreateTime;
    protected Literal LitExpiredTime;
    protected Literal Litvoption;
}

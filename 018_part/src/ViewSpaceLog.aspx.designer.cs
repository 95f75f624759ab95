using System.Web.UI.WebControls;

public partial class manage_Guild_ViewSpaceLog
{
    protected Literal LitLid;
    protected Literal LitLTitle;
    protected Literal LitLcontent;
    protected Literal LitLogType;
    protected Literal LitUserName;
}

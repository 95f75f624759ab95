using System.Web.UI.WebControls;

public partial class manage_Guild_DisproveDetail
{
    protected Literal LitFeedbackId;
    protected Literal LitAriceTitle;
    protected Literal LitArticeType;
    protected Literal LitText;
    protected Literal LitGName;
    protected Literal LitUName;
}

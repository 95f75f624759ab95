public partial class User_Game_ReturnZfb
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.Label LblPlat;

    protected global::System.Web.UI.WebControls.Label LblPayNum;

    protected global::System.Web.UI.WebControls.Label LblMoney;

    protected global::System.Web.UI.WebControls.Label LblStatus;

    protected global::System.Web.UI.WebControls.Literal LitLink;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}

public partial class User_PrintServer_ShowImage
{
    protected global::System.Web.UI.WebControls.Label LblUserName;
    protected global::System.Web.UI.WebControls.Label LblSiteName;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdUp;
    protected global::System.Web.UI.HtmlControls.HtmlTableCell tdDown;
}

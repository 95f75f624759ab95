public partial class ManageSite_Main
{
    protected global::System.Web.UI.WebControls.Literal ltlUserName;
    protected global::System.Web.UI.WebControls.Literal Version;
}

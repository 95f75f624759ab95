public partial class ManageSite_Guide_SiteSysGuide
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl sitename;
    protected global::System.Web.UI.WebControls.Label Label1;
}

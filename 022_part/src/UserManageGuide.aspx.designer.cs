public partial class ManageSite_LeftGuide_UserManageGuide
{
    protected global::System.Web.UI.WebControls.Label Label1;
}

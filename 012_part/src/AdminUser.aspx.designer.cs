public partial class manage_BBS_AdminUser {
    protected global::System.Web.UI.WebControls.GridView Egv;
}

public partial class manage_WAP_WapTree {
    protected global::System.Web.UI.WebControls.TreeView tvNav;
}

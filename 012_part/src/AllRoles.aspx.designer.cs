public partial class manage_BBS_AllRoles {
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
}

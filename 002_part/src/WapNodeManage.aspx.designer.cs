public partial class manage_WapNodeManage {
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}

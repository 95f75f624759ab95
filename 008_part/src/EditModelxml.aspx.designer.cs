public partial class manage_Flex_EditModelxml
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Image Image1;
}

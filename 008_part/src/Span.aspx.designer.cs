public partial class manage_Flex_span
{
    protected global::System.Web.UI.WebControls.Image Image1;
}

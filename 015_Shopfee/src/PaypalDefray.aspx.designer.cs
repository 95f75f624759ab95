public partial class User_Shopfee_PaypalDefray
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}

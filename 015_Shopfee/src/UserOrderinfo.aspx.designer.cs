public partial class User_Shopfee_UserOrderinfo
{
    protected global::System.Web.UI.WebControls.HiddenField prodectid;
    protected global::System.Web.UI.WebControls.HiddenField projectjiage;
    protected global::System.Web.UI.WebControls.HiddenField projiect;
    protected global::System.Web.UI.WebControls.HiddenField jifen;
    protected global::System.Web.UI.WebControls.TextBox Receiver;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.TextBox Jiedao;
    protected global::System.Web.UI.WebControls.TextBox Email;
    protected global::System.Web.UI.WebControls.TextBox Phone;
    protected global::System.Web.UI.WebControls.TextBox ZipCode;
    protected global::System.Web.UI.WebControls.DropDownList Delivery;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Label Label1;
}

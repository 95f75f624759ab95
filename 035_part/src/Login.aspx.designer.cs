public partial class ManageSite_Login
{
    protected global::System.Web.UI.WebControls.TextBox TxtUserName;
    protected global::System.Web.UI.WebControls.TextBox TxtPassword;
    protected global::System.Web.UI.WebControls.TextBox TxtValidateCode;
    protected global::System.Web.UI.WebControls.ImageButton IbtnEnter;
}

namespace EvreTix.WebSite.User
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.TextBox TxtUserName;
        protected global::System.Web.UI.WebControls.TextBox TxtPassword;
        protected global::System.Web.UI.WebControls.Button BtnLogin;
    }
}

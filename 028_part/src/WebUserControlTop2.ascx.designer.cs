public partial class User_UserShop_WebUserControlTop2
{
    protected global::System.Web.UI.WebControls.Label LblSiteName;
    protected global::System.Web.UI.WebControls.Label LblUserName;
}

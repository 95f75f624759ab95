public partial class User_UserFriend_FriendGroupAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label LblUserName;
    protected global::System.Web.UI.WebControls.Label LblSiteName;
    protected global::User_UserShop_WebUserControlTop2 WebUserControlTop2;
    protected global::User_UserShop_WebUserControlTop WebUserControlTop1;
    protected global::System.Web.UI.WebControls.TextBox Nametxt;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
    protected global::System.Web.UI.WebControls.Button EBtnSubmit;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}

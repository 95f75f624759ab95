public partial class User_PrintServer_PrintServer
{
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.DropDownList ddlFontType;
    protected global::System.Web.UI.WebControls.HiddenField hfImg;
    protected global::System.Web.UI.WebControls.HiddenField hfMack;
}

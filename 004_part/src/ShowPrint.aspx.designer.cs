public partial class User_PrintServer_ShowPrint
{
    protected global::System.Web.UI.WebControls.HiddenField hfImg;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Button Button1;
}

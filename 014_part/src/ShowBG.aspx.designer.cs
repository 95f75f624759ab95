public partial class _3D_ShowBg
{
    protected global::System.Web.UI.WebControls.HiddenField HiddenShopid;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Button Button1;
}

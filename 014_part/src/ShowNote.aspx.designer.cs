public partial class _3D_ShowNote
{
    protected global::System.Web.UI.WebControls.GridView GridView1;
}

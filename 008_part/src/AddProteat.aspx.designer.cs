public partial class manage_Flex_AddProteat
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label LblTitle;
    protected global::System.Web.UI.WebControls.TextBox productname;
    protected global::System.Web.UI.WebControls.TextBox p_num;
    protected global::System.Web.UI.WebControls.DropDownList p_Type;
    protected global::System.Web.UI.WebControls.DropDownList p_IspageTemplate;
    protected global::System.Web.UI.WebControls.TextBox p_info;
    protected global::System.Web.UI.WebControls.DropDownList p_DoublePage;
}

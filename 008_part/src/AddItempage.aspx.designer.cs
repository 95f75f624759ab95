public partial class manage_Flex_AddItempage
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.DropDownList U_PClass;
    protected global::System.Web.UI.WebControls.DropDownList U_Class;
    protected global::System.Web.UI.WebControls.DropDownList U_Tid;
    protected global::System.Web.UI.WebControls.TextBox U_Pagenum;
    protected global::System.Web.UI.WebControls.TextBox U_PageUrl;
    protected global::System.Web.UI.WebControls.TextBox U_PageUrl2;
}

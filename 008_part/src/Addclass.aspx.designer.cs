public partial class manage_Flex_Addclass
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.Label LblTitle;
    protected global::System.Web.UI.WebControls.TextBox classname;
    protected global::System.Web.UI.WebControls.TextBox classnum;
    protected global::System.Web.UI.WebControls.TextBox G1;
    protected global::System.Web.UI.WebControls.TextBox G2;
    protected global::System.Web.UI.WebControls.DropDownList cl_PClass;
    protected global::System.Web.UI.WebControls.DropDownList paiban;
    protected global::System.Web.UI.WebControls.HiddenField cl_Class;
}

public partial class manage_Shop_Producerlist
{
    protected global::System.Web.UI.WebControls.Repeater RepUser;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl DivUserName;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager1;
}

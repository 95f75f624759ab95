public partial class manage_GuessGame_GuessGameCate
{
    protected global::System.Web.UI.WebControls.TextBox txtGameCate;
    protected global::System.Web.UI.HtmlControls.HtmlInputText txtGameColor;
    protected global::System.Web.UI.WebControls.TextBox txtOrder;
    protected global::System.Web.UI.WebControls.Button btnAdd;
}

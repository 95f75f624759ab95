public partial class manage_GuessGame_GuessGameConfig
{
    protected global::System.Web.UI.WebControls.TextBox MPup;
    protected global::System.Web.UI.WebControls.TextBox MPdown;
    protected global::System.Web.UI.WebControls.TextBox TimeSpan;
    protected global::System.Web.UI.WebControls.Button submit;
}

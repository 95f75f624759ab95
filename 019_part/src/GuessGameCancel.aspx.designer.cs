public partial class manage_GuessGame_GuessGameCancel
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbGameTeam;
    protected global::System.Web.UI.WebControls.TextBox txtCancel;
    protected global::System.Web.UI.WebControls.Button EBtnSubmit;
}

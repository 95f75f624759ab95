public partial class manage_GuessGame_GuessGameAdd
{
    protected global::System.Web.UI.WebControls.DropDownList matchType;
    protected global::System.Web.UI.WebControls.TextBox txtGameTime;
    protected global::System.Web.UI.WebControls.TextBox txtFirstTeam;
    protected global::System.Web.UI.WebControls.TextBox txtFirstReturn;
    protected global::System.Web.UI.WebControls.TextBox txtBPReturn;
    protected global::System.Web.UI.WebControls.TextBox txtSecondTeam;
    protected global::System.Web.UI.WebControls.TextBox txtSecondReturn;
    protected global::System.Web.UI.WebControls.TextBox txtSPReturn;
    protected global::System.Web.UI.WebControls.TextBox txtConcedePoints;
    protected global::System.Web.UI.WebControls.TextBox txtBSPoints;
    protected global::System.Web.UI.WebControls.Button EBtnSubmit;
}

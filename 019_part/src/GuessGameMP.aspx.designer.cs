public partial class manage_GuessGame_GuessGameMP
{
    protected global::System.Web.UI.WebControls.Label lblUserName;
    protected global::System.Web.UI.WebControls.Label lblExp;
    protected global::System.Web.UI.WebControls.RadioButtonList rblExp;
    protected global::System.Web.UI.WebControls.TextBox TxtScore;
    protected global::System.Web.UI.WebControls.Button EBtnSubmit;
}

public partial class CN_galmerel_Position_AddPosition
{
    protected global::System.Web.UI.WebControls.Label LblSiteName;
    protected global::System.Web.UI.WebControls.Label LblUserName;
    protected global::System.Web.UI.WebControls.Label txtTitle;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.TextBox Jname;
    protected global::System.Web.UI.WebControls.TextBox Jnum;
    protected global::System.Web.UI.WebControls.TextBox Jinfo;
    protected global::System.Web.UI.WebControls.TextBox Jadd;
    protected global::System.Web.UI.WebControls.TextBox Jendtime;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}

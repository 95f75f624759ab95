public partial class ManageSite_Config_AddSite
{
    protected global::System.Web.UI.WebControls.MultiView MultiView1;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.HtmlControls.HtmlTable tableFile;
    protected global::System.Web.UI.WebControls.Repeater repFile;
    protected global::System.Web.UI.WebControls.Button btnNext1;
    protected global::System.Web.UI.WebControls.DropDownList ddlSite;
    protected global::System.Web.UI.WebControls.TextBox txtSite;
    protected global::System.Web.UI.WebControls.TextBox txtFileName;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.RadioButtonList rblType;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl addAdmin;
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtPwd;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ChooseAdmin;
    protected global::System.Web.UI.WebControls.DropDownList ddlAdminList;
    protected global::System.Web.UI.WebControls.Button btnNext2;
}

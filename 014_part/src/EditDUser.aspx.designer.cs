public partial class _3D_EditDUser
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenDuserid;
    protected global::System.Web.UI.WebControls.HiddenField HiddenMenu;
    protected global::System.Web.UI.WebControls.TextBox UserName;
    protected global::System.Web.UI.WebControls.TextBox UserPwd;
    protected global::System.Web.UI.WebControls.TextBox Question;
    protected global::System.Web.UI.WebControls.TextBox Answer;
    protected global::System.Web.UI.WebControls.RadioButtonList Usersex;
    protected global::System.Web.UI.WebControls.DropDownList Dutype;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl tw;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl cj;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectlogo;
    protected global::System.Web.UI.WebControls.TextBox txtDboothLogo;
    protected global::System.Web.UI.WebControls.TextBox Dcorp;
    protected global::System.Web.UI.WebControls.TextBox Daddress;
    protected global::System.Web.UI.WebControls.TextBox DEmail;
    protected global::System.Web.UI.WebControls.TextBox Dexpiry;
    protected global::System.Web.UI.WebControls.TextBox Dfax;
    protected global::System.Web.UI.WebControls.TextBox Dmetier;
    protected global::System.Web.UI.WebControls.TextBox Dmobile;
    protected global::System.Web.UI.WebControls.TextBox Dphone;
    protected global::System.Web.UI.WebControls.TextBox Dupicnum;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}

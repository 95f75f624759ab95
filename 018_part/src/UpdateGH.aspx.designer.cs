using System.Web.UI.WebControls;

public partial class manage_Guild_UpdateGH
{
    protected TextBox txtGname;
    protected TextBox txtGameClass;
    protected TextBox txtGCreateUserID;
    protected TextBox txtGlevel;
    protected TextBox txtGLogo;
    protected TextBox txtGbanner;
    protected TextBox txtGmail;
    protected TextBox txtGmoney;
    protected TextBox txtRegUserNum;
    protected TextBox txtSkins;
    protected TextBox PubTemplate;
    protected TextBox txtVisualize;
    protected TextBox txtBloc;
    protected TextBox txtFamilyName;
    protected TextBox txtDevote;
}

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_UserInfo
{
    protected TextBox txtnickname;
    protected TextBox txtuserrealname;
    protected RadioButtonList radiosex;
    protected TextBox txtbirthday;
    protected TextBox txttelephone;
    protected TextBox txtPhone;
    protected TextBox txtAddress;
    protected TextBox txtcode;
    protected TextBox txtQQ;
    protected TextBox txtWeb;
    protected HtmlSelect jop;
    protected HtmlSelect xueli;
    protected TextBox txtschool;
    protected HtmlSelect marriage;
    protected TextBox txtHeight;
    protected TextBox txtweight;
    protected HtmlSelect somatotype;
    protected HtmlSelect xuexing;
    protected TextBox txtusersign;
    protected Button btnSave;
    protected HtmlForm form1;
}

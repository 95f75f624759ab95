using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_GHimg
{
    protected Label Label8;
    protected Label Label9;
    protected FileUpload FileUpload1;
    protected Button Button1;
    protected FileUpload FileUpload2;
    protected Button Button2;
    protected TextBox txtheight;
    protected TextBox title;
    protected TextBox xuanyan;
    protected FileUpload FileUpload3;
    protected Button Button3;
    protected HtmlForm form1;
}

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_UserVortex
{
    protected Label lblUserName;
    protected DropDownList DropDownList1;
    protected TextBox txtAnswer1;
    protected DropDownList DropDownList2;
    protected TextBox txtAnswer2;
    protected DropDownList DropDownList3;
    protected TextBox txtAnswer3;
    protected TextBox txtusercard;
    protected Button Button1;
    protected HtmlForm form1;
}

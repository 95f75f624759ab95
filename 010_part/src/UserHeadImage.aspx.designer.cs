using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_UserHeadImage
{
    protected FileUpload FileUpload1;
    protected Button Button1;
    protected HtmlForm form1;
}

using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class guild_ShopManage
{
    protected Label Label8;
    protected Label Label9;
    protected HtmlForm form1;
}

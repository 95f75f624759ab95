/*
 * Code-behind with an empty Page_Load, so the file upload control and button render as the markup
 * declares.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_UserHeadImage : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
         
    }
}

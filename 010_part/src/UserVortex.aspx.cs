/*
 * Code-behind with an empty load handler, so the drop-down lists are not filled when the page
 * loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
public partial class guild_UserVortex : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}

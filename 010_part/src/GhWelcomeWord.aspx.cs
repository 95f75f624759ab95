/*
 * Code-behind for a page with a single form and a Page_Load that does no work at all.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_GhWelcomeWord : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

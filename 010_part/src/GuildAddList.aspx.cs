/*
 * Hides Panel2 each time the page loads, while Panel1 keeps the visibility its markup gives it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_GuildAddList : System.Web.UI.Page
{     
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, postbacks included, so Panel2 stays hidden.
        Panel2.Visible = false;
    }
}

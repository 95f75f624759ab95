/*
 * Hides Panel2 on every load, leaving Panel1 to render with the visibility its markup sets.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class guild_index : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on each request, postbacks included, so Panel2 is never rendered.
        Panel2.Visible = false;
    }
}

/*
 * Hides Panel2 on each page load and leaves every other declared control, Panel1 included, as its
 * markup sets it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class guild_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // There is no IsPostBack check, so this runs on postbacks too and Panel2 never renders.
        Panel2.Visible = false;
    }
}

/*
 * Hides Panel2 whenever the page loads, which leaves Panel1 and the rest of the markup unchanged.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

 
public partial class guild_guildindex : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // No IsPostBack guard is used, so postbacks hide Panel2 as well.
        Panel2.Visible = false;
    
    }
}

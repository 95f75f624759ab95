/*
 * Code-behind for a page with an empty load handler, so its two repeaters get no data here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_GHlink : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        

    }
}

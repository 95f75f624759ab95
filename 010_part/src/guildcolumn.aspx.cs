/*
 * Code-behind for a page whose only control is its form and whose load handler is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
 
public partial class guild_guildcolumn : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
}

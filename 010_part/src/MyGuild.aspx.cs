/*
 * Code-behind whose load handler is empty, so every label and button keeps its markup state.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_MyGuild : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
       
    }

}

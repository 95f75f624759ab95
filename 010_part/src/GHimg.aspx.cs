/*
 * Code-behind whose Page_Load is empty, so the page's upload controls and buttons render exactly
 * as declared.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_GHimg : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

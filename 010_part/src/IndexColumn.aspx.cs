/*
 * Code-behind with an empty Page_Load, so neither Repeater nor Repeater1 is bound when the page
 * loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class guild_IndexColumn : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

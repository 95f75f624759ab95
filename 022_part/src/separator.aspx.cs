/*
 * Has no server-side logic: the load handler is empty, so the page renders only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class ManageSite_Guide_separator : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

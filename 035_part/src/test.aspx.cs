/*
 * The code-behind adds no logic, so this page renders only its markup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class ManageSite_test : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

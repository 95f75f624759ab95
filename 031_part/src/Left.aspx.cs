/*
 * Page code whose only handler, the load event, does nothing, so requests run no custom logic
 * here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class OA_manage_zo_Left : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

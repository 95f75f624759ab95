/*
 * Page code whose only handler, the load event, is empty, leaving its form1 control untouched by
 * code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class OA_manage_zo_middle : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

/*
 * Page code with an empty load handler, declaring no controls beyond typed Profile and
 * ApplicationInstance accessors.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class OA_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}

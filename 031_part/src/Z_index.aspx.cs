/*
 * Page code with an empty load handler; it declares no controls, only typed Profile and
 * ApplicationInstance accessors.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class manage_Office_manage_Z_index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {        
    }
}

/*
 * Hides Panel2 on each load, so only content outside it, such as Panel1, can render.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


 

public partial class guild_UserEmail : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // With no IsPostBack check, this runs on postbacks as well, so Panel2 stays hidden on
        // every request.
        Panel2.Visible = false;
       
    }

}

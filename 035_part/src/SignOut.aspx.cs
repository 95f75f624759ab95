/*
 * Signs the administrator out by clearing the login cookie, then redirects to login.aspx relative
 * to this page's folder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;

public partial class ManageSite_SignOut : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin.ClearCookie();
        Response.Redirect("login.aspx");
    }
}

/*
 * Header control that shows the site name and the logged-in user's name, and sends visitors who
 * are not logged in to Login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Components;
using EvreTix.Model;

public partial class User_UserShop_WebUserControlTop2 : System.Web.UI.UserControl
{
    B_User buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        
        M_UserInfo info = buser.GetLogin();
        if (info.IsNull)
        {
            // Redirect with only a URL ends the response, so the user name below is set only for a
            // logged-in user.
            Response.Redirect("Login.aspx");
        }
        LblUserName.Text = info.UserName;
    }
}

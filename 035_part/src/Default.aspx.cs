/*
 * Home page of the admin site. On load it stores the site name in the type field for the markup
 * and runs the admin multi-login check. GetSID hands the site ID to the page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;

public partial class ManageSite_Default : System.Web.UI.Page
{
    EvreTix.BLL.B_Admin ba = new EvreTix.BLL.B_Admin();
    protected string type = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        type = EvreTix.Components.SiteConfig.SiteInfo.SiteName;
        // This runs in Page_Load, so the check is done on every request before the page renders.
        ba.CheckMulitLogin();

    }
    protected string GetSID()
    {
        return EvreTix.Common.function.GetSiteID;
    }
}

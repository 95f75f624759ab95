/*
 * Exposes the signed-in user's ID to pages, stored in the UserID value of the UserState cookie.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class BasePage : System.Web.UI.Page {
    public int currentUser
    {
        get
        {
            // The cookie and its UserID key must both exist, or 0 is returned, so 0 means no user;
            // a non-numeric value makes int.Parse throw.
            if (HttpContext.Current.Request.Cookies["UserState"] != null && HttpContext.Current.Request.Cookies["UserState"]["UserID"] != null)
            {
                return int.Parse(HttpContext.Current.Request.Cookies["UserState"]["UserID"]);
            }
            else
            {
                return 0;
            }
        }
        set
        {
            HttpContext.Current.Response.Cookies["UserState"]["UserID"] = value.ToString();
        }
    }
	public BasePage() {}
}

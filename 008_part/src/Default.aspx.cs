/*
 * Only checks that an administrator is logged in before the page renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;

public partial class manage_Flex_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
}

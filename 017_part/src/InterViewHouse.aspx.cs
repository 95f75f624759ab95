/*
 * Requires a logged-in user through B_User. When Rid is in the query string, it converts Rid with
 * DataConverter.CLng and queries B_VideoHouse with an empty filter. The three public string fields
 * start empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class CN_galmerel_Content_InterViewHouse : System.Web.UI.Page
{
    public string UserName = "";
    public string UserSex = "";
    public string UserAge = "";

    protected B_VideoHouse bnvh = new B_VideoHouse();
    protected B_User buser = new B_User();
    protected B_Vinvite vll = new B_Vinvite();

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        buser.GetLogin();
        if (Request.QueryString["Rid"] != null)
        {
            int vid = DataConverter.CLng(Request.QueryString["Rid"]);
            DataTable dt = bnvh.Select_Where("", "*", "");



        }
    }
}

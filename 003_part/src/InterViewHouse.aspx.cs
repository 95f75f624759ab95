/*
 * Checks that a user is logged in and, when ViewID is present, reads it as an integer; a
 * non-numeric ViewID makes Convert.ToInt32 throw a FormatException.
 */
using System;
using EvreTix.BLL;

public partial class CN_galmerel_Content_InterViewHouse : System.Web.UI.Page
{
    protected B_User buser = new B_User();
    public string UserName = "";
    public string UserSex = "";
    public string UserAge = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        //判断用户是否已经登陆
        buser.CheckIsLogin();

        if (!string.IsNullOrEmpty(Request.QueryString["ViewID"]))
        {
            int id = Convert.ToInt32(Request.QueryString["ViewID"]);
        }
    }
}

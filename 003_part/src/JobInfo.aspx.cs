/*
 * Shows one job posting to a logged-in user. Page_Load checks the login and fills the site and
 * user name labels. When the query string carries an ID, it copies that job record into protected
 * string fields that the page markup reads; without an ID those fields stay empty strings.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
public class CN_galmerel_Content_JobInfo : System.Web.UI.Page
{
    protected Label LblUserName;
    protected Label LblSiteName;
    protected Label txtTitle;
    protected HtmlTableRow Tr1;
    protected HtmlForm form1;

    B_User buser = new B_User();
    /// <summary>
    /// Protected so the .aspx markup can print them; they default to empty text when no job is
    /// loaded.
    /// </summary>
    protected string jname = "";
    protected string jnum = "";
    protected string jadd = "";
    protected string jinfo = "";
    protected string jendtime = "";
    B_VJobInfo vll = new B_VJobInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        M_UserInfo mui = buser.GetLogin();
        if (mui.IsNull)
            Response.Redirect("Login.aspx");
        else
            LblUserName.Text = mui.UserName;
        string vid = Request.QueryString["ID"];
        if (!string.IsNullOrEmpty(vid))
        {
            M_VJobInfo mvj = vll.GetSelect(DataConverter.CLng(vid));
            this.jname = mvj.Jname;
            // Concatenating with "" turns the numeric count and, at the end-date line, the date
            // into text.
            this.jnum = mvj.Jnum + "";
            this.jadd = mvj.Jadd;
            this.jinfo = mvj.Jinfo;
            this.jendtime = mvj.Jendtime + "";
        }
    }
}

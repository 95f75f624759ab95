/*
 * Loads one video's title and description into the page on first load after a login check, and
 * exposes its URL through the protected videourl field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using System.Data.SqlClient;
using EvreTix.Model;

public partial class CN_galmerel_Content_ViewVideo : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlGenericControl LbVideoName;
    protected HtmlGenericControl LbVideoDescribe;
    protected HtmlForm form1;

    protected B_User buser = new B_User();
    B_VideoInfo bnvi = new B_VideoInfo();
    protected string videourl = "";
    protected string videoName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        // On postbacks or without a videoid, videourl stays an empty string.
        if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["videoid"]))
        {
            // Convert.ToInt32 throws for a non-numeric id such as "abc" (FormatException).
            M_VideoInfo m = bnvi.GetSelect(Convert.ToInt32(Request.QueryString["videoid"]));
            videourl = m.VideoUrl;
            this.LbVideoName.InnerText = m.VidTitle;
            this.LbVideoDescribe.InnerText = m.Vinfo;
        }
    }
}

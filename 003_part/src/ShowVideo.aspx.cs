/*
 * Shows a video's title, description and link to the logged-in user, chosen by query string: "ID"
 * loads a stored video record, while "jid" with "uID" loads the video an applicant sent for a job.
 * Page_Load fills the protected url, title and content fields, which the page markup reads.
 */
using System;
using System.Data;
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

public class CN_galmerel_Content_ShowVideo : System.Web.UI.Page
{
    protected Label LblUserName;
    protected Label LblSiteName;
    protected Label Label1;
    protected HtmlTableRow uptr;
    protected HtmlForm form1;

    /// <summary>
    /// These start empty, so the page shows blanks when no query values match.
    /// </summary>
    protected string url = "";
    protected string title = "";
    protected string content = "";
    private B_User bubll = new B_User();
    private B_VideoInfo bnvi = new B_VideoInfo();
    B_VResume bvr = new B_VResume();
    protected void Page_Load(object sender, EventArgs e)
    {
        bubll.CheckIsLogin();
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        M_UserInfo mui = bubll.GetLogin();
        if (mui.IsNull)
            Response.Redirect("Login.aspx");
        else
            LblUserName.Text = mui.UserName;
        string vid =Request.QueryString["ID"];
        if (!string.IsNullOrEmpty(vid))
        {
            Label1.Text = "<a href=\"AddVideo.aspx\" >视频管理</a>";
            uptr.Visible = true;
            M_VideoInfo mvi = bnvi.GetSelect(DataConverter.CLng(vid));
            this.content = mvi.Vinfo;
            this.title = mvi.VidTitle;
            this.url = mvi.VideoUrl;
        }
        string jid
            = Request.QueryString["jid"];
        string uid = Request.QueryString["uID"];
        // This runs after the "ID" block, so when both sets are given it overwrites title and url
        // and hides uptr again, but keeps content.
        if (!string.IsNullOrEmpty(jid) && !string.IsNullOrEmpty(uid))
        {
            uptr.Visible = false;
            Label1.Text = "<a href=\"ResumeManage.aspx\" >应聘职位简历列表</a>";
            // The filter matches only rows whose company ID is the logged-in user's ID.
            DataTable dt = bvr.Select_Where(" JobID=" + DataConverter.CLng(jid) + " and UserID=" + DataConverter.CLng(uid) + " and ComapnyID=" + mui.UserID, " * ", "");
            if (dt != null && dt.Rows.Count > 0)
            {
                this.title = "应聘人：" + bubll.GetUserByUserID(DataConverter.CLng(uid)).UserName;
                // Only the first matching row is used.
                this.url = dt.Rows[0]["SendVideoUrl"] + "";
            }
        }
    }
}

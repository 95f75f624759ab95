/*
 * Read-only admin view of one feedback record. The record id comes from the "Did" query value, and
 * the record's fields, plus the names of its linked guild and user, fill the page's literal
 * labels.
 */
using System;
using System.Web;
using System.Web.UI;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
public partial class manage_Guild_DisproveDetail : System.Web.UI.Page
{
    B_Game_Feedback bfeed = new B_Game_Feedback();
    B_Game_Gh gh = new B_Game_Gh();
    B_User user = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        // Filled only on the first request; when there is no "Did" value the labels stay empty.
        if (!this.Page.IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["Did"]))
            {
                int id = DataConverter.CLng(Request.QueryString["Did"]);
                M_Game_Feedback model = bfeed.GetGameFeadbackById(id);
                LitFeedbackId.Text = model.FeedbackId.ToString();
                LitAriceTitle.Text = model.ArticleTitle;
                LitArticeType.Text = model.FeedbackType;
                LitText.Text = model.Explanin;
                // The record stores only Gid and Uid, so two further lookups turn them into
                // display names.
                LitGName.Text = gh.GetGameGhById(model.Gid).Gname;
                LitUName.Text = user.GetUserByUserID(model.Uid).UserName;
            }
        }
    }
}

/*
 * Shows the replies to one guestbook message and lets a logged-in user post a reply to it. On
 * first load, Page_Load reads GID from the query string and checks that the message exists. It
 * then stores the GID and the message's category in hidden fields and calls dBind, which loads one
 * 20-row page of replies and the pager HTML. On postback, Button1_Click builds a reply from those
 * hidden fields, saves it and redirects back to the same GID. The hidden fields are the only state
 * carried from the first load to the postback.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public class BBS_GuestShow : System.Web.UI.Page
{
    protected Repeater Repeater1;
    protected HtmlGenericControl Pager1;
    protected HiddenField TxtContents;
    protected TextBox FilePicPath;
    protected HiddenField HdnCateID;
    protected HiddenField HdnGID;
    protected ValidationSummary ValidationSummary1;
    protected Button Button1;
    protected HtmlForm form1;

    B_User buser = new B_User();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // A missing GID becomes 0, which the check below rejects as an invalid ID.
            int GID = string.IsNullOrEmpty(base.Request.QueryString["GID"]) ? 0 : DataConverter.CLng(base.Request.QueryString["GID"]);
            if (GID <= 0)
            {
                function.WriteErrMsg("留言ID不正确！");
            }
            else
            {
                // Saved so that dBind and the reply postback can read the message ID without the
                // query string.
                HdnGID.Value = GID.ToString();
                M_GuestBook info = B_GuestBook.GetQuest(GID);
                if (info.IsNull)
                {
                    function.WriteErrMsg("留言信息不存在！");
                }
                else
                {
                    HdnCateID.Value = info.CateID.ToString();
                    dBind();
                }
            }
        }
    }
    private void dBind()
    {
        // The page number comes from "p"; a missing, zero or negative value falls back to page 1.
        int page = string.IsNullOrEmpty(base.Request.QueryString["p"]) ? 1 : DataConverter.CLng(base.Request.QueryString["p"]);
        if (page <= 0)
        {
            page = 1;
        }
        int PageSize = 20;
        // Reads the GID that Page_Load stored, so dBind only works after that field is set.
        int GID = DataConverter.CLng(this.HdnGID.Value);
        DataTable dt = B_GuestBook.GetTipsList(GID, PageSize, page);
        int RecordCount = B_GuestBook.GetTipsTotal(GID);
        Repeater1.DataSource = dt;
        Repeater1.DataBind();
        // The pager is built from the total reply count, so with 45 replies and 20 per page it
        // offers three pages.
        Pager1.InnerHtml = function.ShowPage(RecordCount, PageSize, page, true, "项");
    }
    public string GetUserName(string UserID)
    {
        // Looks the user up by numeric ID and returns only the name.
        return (this.buser.SeachByID(DataConverter.CLng(UserID))).UserName;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            M_GuestBook model = new M_GuestBook();
            if (this.buser.CheckLogin())
            {
                model.UserID = DataConverter.CLng(this.buser.GetLogin().UserID);
            }
            else
            {
                function.WriteErrMsg("<li>登陆后才能发表留言！</li>", "/User/Login.aspx");
            }
            // GID 0 is set for the new row, and ParentID links it to the shown message, so it is
            // listed as one of its replies.
            model.GID = 0;
            model.CateID = DataConverter.CLng(HdnCateID.Value);
            model.ParentID = DataConverter.CLng(this.HdnGID.Value);
            model.Title = "";
            // The reply text comes from a hidden field, not a visible text box.
            model.TContent = this.TxtContents.Value;
            model.GDate = DateTime.Now;
            bool flag = B_GuestBook.AddTips(model);
            if (flag)
            {
                string Title = B_GuestBook.GetQuest(model.ParentID).Title;
                base.Response.Write("<script>alert('发表回复成功')</script>");
                base.Response.Redirect("GuestShow.aspx?GID=" + this.HdnGID.Value);
            }
        }
    }
}

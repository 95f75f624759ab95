/*
 * Admin list page for feedback records. Page_Load checks the admin login and, on the first
 * request, reads the Currentpage query value and calls Bind. Bind pages the full feedback table
 * into Repeater1 at ten rows per page and builds first, previous, next and last links back to
 * Disprove.aspx. Row commands either delete a record and rebind, or redirect to the edit or detail
 * page with the row id. GetIsAuditing is a public helper that maps a numeric status string to a
 * display label for the template.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using System.Data.SqlClient;

public partial class manage_Guild_Disprove : System.Web.UI.Page
{
    B_Game_Feedback feed = new B_Game_Feedback();
    B_Admin admin = new B_Admin();
    /// <summary>
    /// Zero-based page index. It is set from the query string on the first request, then
    /// overwritten by Bind with the index the pager used. A new page object serves each request, so
    /// on a postback it is 0.
    /// </summary>
    int CurrentPageNum;
    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            Bind();
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        int Id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            // Ids of 0 or less are ignored, so nothing is deleted and the list is not rebound.
            if (Id > 0)
            {
                feed.delGameFeedback(Id);
                Bind();
            }
        }
        else if (e.CommandName == "Edit")
        {
            Response.Redirect("EditDisprove.aspx?id=" + Id + "");
        }
        else if (e.CommandName == "View")
        {
            Response.Redirect("DisproveDetail.aspx?Did=" + Id + "");
        }
    }
    public string GetIsAuditing(string IsAuditing)
    {
        // 1 gives the audited label, 0 the not-audited label, and any other value an empty string.
        int Auditing = DataConverter.CLng(IsAuditing);
        if (Auditing == 1)
        {
            return "已审核";
        }
        else if (Auditing == 0)
        {
            return "未审核";
        }
        else { return ""; }
    }
    private void Bind()
    {
        DataTable dtGh = feed.GetGameFeedbackAll();
        if (dtGh == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource objPs = new PagedDataSource();
        objPs.DataSource = dtGh.DefaultView;
        objPs.CurrentPageIndex = CurrentPageNum;
        objPs.PageSize = 10;
        int intpagesize = objPs.PageSize;
        // Read before AllowPaging is set, so Count gives the whole row count rather than the rows
        // on this page. For example, 25 rows give 25 here.
        int counts = objPs.Count;
        objPs.AllowPaging = true;
        Repeater1.DataSource = objPs;
        Repeater1.DataBind();
        // Example: 25 rows with PageSize 10 give PageCount 3 and endPage 2. On index 1, intPre is
        // 0 and intNext is 2.
        int intPageCount = objPs.PageCount;
        CurrentPageNum = objPs.CurrentPageIndex;
        int intPre = CurrentPageNum - 1;
        int intNext = CurrentPageNum + 1;
        int endPage = intPageCount - 1;
        if (CurrentPageNum <= 0)
        {
            intPre = 0;
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= objPs.PageCount - 1)
        {
            NextPage.Enabled = false;
            intNext = CurrentPageNum;
        }
        PageSize.Text = objPs.PageSize.ToString();
        PageCount.Text = intPageCount.ToString();
        Count.Text = counts.ToString();
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=Disprove.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=Disprove.aspx?Currentpage=" + intPre + ">上一页</a>";
        NextPage.Text = "<a href=Disprove.aspx?Currentpage=" + intNext + ">下一页</a>";
        EndPage.Text = "<a href=Disprove.aspx?Currentpage=" + endPage + ">尾页</a>";
        // Both links are re-enabled here after the checks above. The checks below decide again and
        // also swap each disabled link for plain text.
        RePage.Enabled = true;
        NextPage.Enabled = true;
        if (CurrentPageNum == 0)
        {
            FirstPage.Text = "首页";
            FirstPage.Enabled = false;
        }
        if (CurrentPageNum <= 0)
        {
            RePage.Enabled = false;
            RePage.Text = "上一页";
        }
        if (CurrentPageNum >= objPs.PageCount - 1)
        {
            NextPage.Enabled = false;
            NextPage.Text = "下一页";
        }
        if (CurrentPageNum == intPageCount - 1)
        {
            EndPage.Enabled = false;
            EndPage.Text = "尾页";
        }
    }
}

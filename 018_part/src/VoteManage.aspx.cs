/*
 * Lists votes ten per page after an admin login check, with view, single delete and bulk delete of
 * ticked rows. The Currentpage query value sets the page on the first request only.
 * GetRepeaterBind binds that page and writes pager links that reload this page with a new index.
 * After any delete the grid is rebound, and because CurrentPageNum is 0 on a postback, it shows
 * the first page.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_VoteManage : System.Web.UI.Page
{
    #region 声明部分

    B_Admin admin = new B_Admin();
    B_Game_Vote bvote = new B_Game_Vote();
    B_Game_Gh gh = new B_Game_Gh();
    B_User Buser = new B_User();
    /// <summary>
    /// Zero-based page index for the current request, defaulting to 0.
    /// </summary>
    private int CurrentPageNum;
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                // The query value has to be integer text for Convert.ToInt32.
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeaterBind();
        }
    }

    private void GetRepeaterBind()
    {
        DataTable dt = bvote.GetGameVoteAll();
        PagedDataSource PagedData = new PagedDataSource();
        PagedData.DataSource = dt.DefaultView;
        PagedData.CurrentPageIndex = CurrentPageNum;
        PagedData.PageSize = 10; ;
        int pagesize = PagedData.PageSize;
        // Read before AllowPaging is enabled, so it holds the full vote count shown in the Count
        // label.
        int sum = PagedData.Count;
        PagedData.AllowPaging = true;
        Repeater1.DataSource = PagedData;
        Repeater1.DataBind();
        // PageCount is the vote total over ten, rounded up. For 21 votes that gives 3 pages,
        // Endpage 2, and from index 1 the links target 0 and 2.
        int MaxCount = PagedData.PageCount;
        CurrentPageNum = PagedData.CurrentPageIndex;
        int pagepref = CurrentPageNum - 1;
        int pagenext = CurrentPageNum + 1;
        int Endpage = MaxCount - 1;
        if (CurrentPageNum <= 0)
        {
            pagepref = 0;
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= PagedData.PageCount - 1)
        {
            NextPage.Enabled = false;
            pagenext = CurrentPageNum;
        }
        PageSize.Text = PagedData.PageSize.ToString();
        PageCount.Text = MaxCount.ToString();
        Count.Text = sum.ToString();
        // Index plus one gives the page number shown to the user.
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=VoteManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=VoteManage.aspx?Currentpage=" + pagepref.ToString() + ">上一页</a>";
        NextPage.Text = "<a href=VoteManage.aspx?Currentpage=" + pagenext.ToString() + ">下一页</a>";
        EndPage.Text = "<a href=VoteManage.aspx?Currentpage=" + Endpage.ToString() + ">尾页</a>";
        RePage.Enabled = true;
        NextPage.Enabled = true;
        // Links for targets equal to the current page are swapped for disabled plain text.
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
        if (CurrentPageNum >= PagedData.PageCount - 1)
        {
            NextPage.Enabled = false;
            NextPage.Text = "下一页";
        }
        if (CurrentPageNum == MaxCount - 1)
        {
            EndPage.Enabled = false;
            EndPage.Text = "尾页";
        }
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // The command argument holds the vote id and is converted before the name is tested.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "View")
        {
            // Response.Redirect ends this request, so the viewer page takes over for View.
            Response.Redirect("ViewVote.aspx?id=" + id);
        }
        else if (e.CommandName == "Del")
        {
            bvote.DeleteGameVote(id);
            GetRepeaterBind();
        }
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // Each row's item check box is set from CheckBoxVote, not from CheckBox2, and rows are not
        // reloaded.
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            System.Web.UI.Control oldcell = ri.FindControl("item");
            CheckBox rb = oldcell as CheckBox;
            if (rb != null)
            {
                if (CheckBoxVote.Checked)
                {
                    rb.Checked = true;
                }
                else
                {
                    rb.Checked = false;
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Deletes every ticked row using the id in its lblHiddenID label. Rows without both
        // controls are skipped.
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            System.Web.UI.Control oldcell = ri.FindControl("item");
            System.Web.UI.Control OldCell2 = ri.FindControl("lblHiddenID");
            Label lbl = OldCell2 as Label;
            CheckBox rb = oldcell as CheckBox;
            if (rb != null && lbl != null)
            {
                if (rb.Checked == true)
                {
                    bvote.DeleteGameVote(DataConverter.CLng(lbl.Text));
                }
            }
        }
        // Rebinding here drops the deleted votes from the list and returns to page one.
        GetRepeaterBind();
    }
}

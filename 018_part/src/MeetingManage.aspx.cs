/*
 * This admin page lists every meeting from B_Game_Meeting in Repeater1, ten per page, after
 * checking the login through B_Admin. The first, previous, next and last links reload the page
 * with a new zero-based Currentpage query value, which Page_Load reads into CurrentPageNum before
 * binding. A row's Del command and the batch button both delete meetings by ID and rebind the
 * list. checkbox2 sets every row checkbox to its own state, and GetGName turns a guild ID into a
 * guild name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using EvreTix.BLL;
using EvreTix.Common;


public partial class manage_Guild_MeetingManage : System.Web.UI.Page
{
    B_Admin bAdmin=new B_Admin();

    protected void Page_Load(object sender, EventArgs e)
    {
        bAdmin.CheckIsLogin();
        if (!IsPostBack)
        {
			
            if (Request.QueryString["Currentpage"] != null)
            {
                // Currentpage is zero-based, so a value of 2 shows the third page; non-numeric
                // text makes Convert.ToInt32 throw.
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeaterBind();
        }
    }

    private void GetRepeaterBind()
    {
        DataTable dt = meeting.GetMeetingAll();
        if (dt == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.CurrentPageIndex = CurrentPageNum;
        pds.PageSize = 10;//**设置每页显示条数**//
        // Count is read while paging is still off, so it gives the total number of rows rather
        // than the rows on this page; 23 rows give 23 here and a PageCount of 3.
        int count = pds.Count;
        pds.AllowPaging = true;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        int pageCount = pds.PageCount;
        CurrentPageNum = pds.CurrentPageIndex;
        // These are the target indexes for the links; on index 1 of 3 pages, previous is 0, next
        // is 2 and last is 2.
        int iDisplay = CurrentPageNum - 1;
        int iNext = CurrentPageNum + 1;
        int iEnd = pageCount - 1;
        if (CurrentPageNum <= 0)
        {
            iDisplay = 0;
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= pds.PageCount - 1)
        {
            NextPage.Enabled = false;
            // On the last page the next link points back to the current page.
            iNext = CurrentPageNum;
        }
        PageSize.Text = pds.PageSize.ToString();
        PageCount.Text = pageCount.ToString();
        Count.Text = count.ToString();
        // The page number shown to the user is one-based.
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=MeetingManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=MeetingManage.aspx?Currentpage=" + iDisplay + ">上一页</a>";
        NextPage.Text = "<a href=MeetingManage.aspx?Currentpage=" + iNext + ">下一页</a>";
        EndPage.Text = "<a href=MeetingManage.aspx?Currentpage=" + iEnd + ">尾页</a>";
        // Both links are enabled again here, and the checks below then decide their final state,
        // swapping a link for plain text where it can't be used.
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
        if (CurrentPageNum >= pds.PageCount - 1)
        {
            NextPage.Enabled = false;
            NextPage.Text = "下一页";
        }
        if (CurrentPageNum == pageCount - 1)
        {
            EndPage.Enabled = false;
            EndPage.Text = "尾页";
        }
    }


    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        int ID = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            meeting.delGameMeeting(DataConverter.CLng(ID));
            // Rebinding removes the deleted row and refreshes the counts.
            GetRepeaterBind();
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        Control item, lblHide;
        CheckBox ck;
        Label lbl;

        foreach (RepeaterItem ri in Repeater1.Items)
        {
            item = ri.FindControl("item");
            lblHide = ri.FindControl("lblHide");
            ck = item as CheckBox;
            lbl = lblHide as Label;
            // The hidden label holds the row's meeting ID; rows missing either control are
            // skipped.
            if (ck != null && lblHide != null)
            {
                if (ck.Checked)
                {
                    meeting.delGameMeeting(DataConverter.CLng(lbl.Text));
                }
            }
        }
        // The list is rebound once, after all checked rows are deleted.
        GetRepeaterBind();
    }
    protected void checkbox2_CheckedChanged(object sender, EventArgs e)
    {
        Control item;
        CheckBox ck;
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            item = ri.FindControl("item");
            ck = item as CheckBox;
            if (ck != null)
            {
                if (checkbox2.Checked)
                {
                    ck.Checked = true;
                }
                else
                {
                    ck.Checked = false;
                }
            }
        }
    }

    /// <summary>
    /// 根据公会ID返回公会名
    /// </summary>
    /// <param name="GID"></param> 公会ID
    /// <returns></returns>工会名
    public string GetGName(string GID)
    {
        string name = "";
        // An empty string comes back when no guild matches; a matching guild is fetched a second
        // time to read Gname.
        if (gh.GetGameGhById(DataConverter.CLng(GID)) != null)
        {
            name = gh.GetGameGhById(DataConverter.CLng(GID)).Gname;
        }
        return name;
    }

    B_Game_Meeting meeting = new B_Game_Meeting();
    B_Game_Gh gh = new B_Game_Gh();
    /// <summary>
    /// With no Currentpage value this stays 0, which is the first page.
    /// </summary>
    int CurrentPageNum;
}

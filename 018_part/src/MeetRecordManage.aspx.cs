/*
 * Lists meeting records in a paged Repeater, ten per page, for a logged-in admin, and deletes them
 * one at a time or by checkbox selection. The zero-based page index comes from the Currentpage
 * query string on the first request only. Every delete path reloads all records through GetGameAll
 * and rebinds through GetRepeater, which also builds the first, previous, next and last links.
 * GetUserName and GetGName turn stored ids into display names.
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

public partial class manage_Guild_MeetRecordManage : System.Web.UI.Page
{
    B_User Buser=new B_User();
    B_Game_Gh gh = new B_Game_Gh();
    B_Game_MeetRecord meet=new B_Game_MeetRecord();

    /// <summary>
    /// Zero-based page index. It is set from the query string only on non-postback requests, so on
    /// postbacks it starts at 0 and a rebind after deleting shows the first page.
    /// </summary>
    private int CurrentPageNum;

    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                this.CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }

            DataTable dt = meet.GetGameAll();
            GetRepeater(dt);
        }
    }


    public string GetUserName(string Uid)
    {
        // Returns an empty string when the id matches no user; GetGName below follows the same
        // pattern for guilds.
        string zerless = "";
        if (Buser.GetUserByUserID(DataConverter.CLng(Uid)) != null)
        {
            zerless = Buser.GetUserByUserID(DataConverter.CLng(Uid)).UserName;
        }
        return zerless;
    }
    public string GetGName(string GID)
    {
        string zerless = "";
        if (gh.GetGameGhById(DataConverter.CLng(GID)) != null)
        {
            zerless = gh.GetGameGhById(DataConverter.CLng(GID)).Gname;
        }
        return zerless;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Each row's checkbox "item" marks it for deletion, and the hidden label "lblHide" holds
        // its record id; rows missing either control are skipped.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control item1 = item.FindControl("item");
            Control lblHide = item.FindControl("lblHide");
            CheckBox CheckBox = item1 as CheckBox;
            Label label = lblHide as Label;
            if (CheckBox != null && label != null)
            {

                if (CheckBox.Checked)
                {
                    meet.delGameMeetRecord(DataConverter.CLng(label.Text));
                }
            }

        }
        DataTable dt = meet.GetGameAll();
        GetRepeater(dt);
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // Copies the state of CheckBox2 to every row's checkbox, selecting or clearing all rows at
        // once.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control contrl = item.FindControl("item");
            CheckBox chkMmodule = contrl as CheckBox;
            if (chkMmodule != null)
            {
                if (CheckBox2.Checked == true)
                {
                    chkMmodule.Checked = true;
                }
                else
                {
                    chkMmodule.Checked = false;
                }

            }

        }
    }
    private void GetRepeater(DataTable dt)
    {
        if (dt == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.CurrentPageIndex = this.CurrentPageNum;
        pds.PageSize = 10;
        // Count is read before AllowPaging is turned on, so it holds the total number of records,
        // not just those on the current page.
        int count = pds.Count;
        pds.AllowPaging = true;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        // Example: 23 records at 10 per page give PageCount 3 and last 2; on index 1, prev is 0,
        // next is 2 and the page label reads 2.
        int totalPageCount = pds.PageCount;                      
        this.CurrentPageNum = pds.CurrentPageIndex;
        int prev = this.CurrentPageNum - 1;                       
        int next = this.CurrentPageNum + 1;                       
        int last = totalPageCount - 1;                            
        if (CurrentPageNum <= 0)
        {
            prev = 0;
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= pds.PageCount - 1)
        {
            NextPage.Enabled = false;
            next = CurrentPageNum;
        }
        PageSize.Text = pds.PageSize.ToString();
        PageCount.Text = totalPageCount.ToString();
        Count.Text = count.ToString();

        CurrentPage.Text = (this.CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=MeetRecordManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=MeetRecordManage.aspx?Currentpage=" + prev.ToString() + ">上一页</a>";
        NextPage.Text = "<a href=MeetRecordManage.aspx?Currentpage=" + next.ToString() + ">下一页</a>";
        EndPage.Text = "<a href=MeetRecordManage.aspx?Currentpage=" + last.ToString() + ">尾页</a>";

        RePage.Enabled = true;
        NextPage.Enabled = true;

        // The final link states are set here, after RePage and NextPage were re-enabled above. The
        // first page shows first and previous as disabled plain text, and the last page does the
        // same for next and last.
        if (CurrentPageNum == 0)
        {
            FirstPage.Text = "首页";
            //当前页处于首页上不显示超链接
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
        if (CurrentPageNum == totalPageCount - 1)
        {
            EndPage.Enabled = false;
            EndPage.Text = "尾页";
        }
    }


    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        int Mi = DataConverter.CLng(e.CommandArgument);
        // Only the Del command deletes, using the record id from the command argument; any command
        // still reloads and rebinds the list.
        if (e.CommandName == "Del")
        {
            meet.delGameMeetRecord(DataConverter.CLng(Mi));
        }

        DataTable dt = meet.GetGameAll();
        GetRepeater(dt);
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
    }
}

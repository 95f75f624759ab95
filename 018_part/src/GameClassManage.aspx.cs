/*
 * Lists game classes in a ten-row paged repeater and lets an admin delete checked rows, delete or
 * edit one row, or search by class type. Each request reads the Currentpage query value into
 * CurrentPageNum before the login check, and the first load binds that page through
 * GetRepeaterBind. Pager links reload the page with another Currentpage value, while postback
 * handlers call the business object and then rebind so the list shows the change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;

public partial class manage_Guild_GameClassManage : System.Web.UI.Page
{
    B_Game_Class game = new B_Game_Class();
    B_Admin admin = new B_Admin();
    /// <summary>
    /// Zero-based page index; it starts at 0 on every request and is set only from the query
    /// string.
    /// </summary>
    private int CurrentPageNum;

    protected void Page_Load(object sender, EventArgs e)
    {
        // This is read on postbacks too, since a postback goes to the same URL, so a delete
        // rebinds the page the admin was viewing.
        if (Request.QueryString["Currentpage"] != null)
        {
            this.CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
        }
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            GetRepeaterBind();
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Each row's chkSel box marks it for deletion and its LabelHiddenID label holds the row
        // ID; rows missing either control are skipped.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control contrl = item.FindControl("chkSel");
            Control con = item.FindControl("LabelHiddenID");
            CheckBox chkMmodule = contrl as CheckBox;
            Label label = con as Label;
            if (label != null && chkMmodule != null)
            {

                if (chkMmodule.Checked)
                {
                    game.delGameClass(DataConverter.CLng(label.Text));
                }
            }
        }
        // The rebind runs once after all deletions, refreshing both the list and the pager.
        GetRepeaterBind();
    }


    protected void CheckBoxGameClass_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control contrl = item.FindControl("chkSel");
            CheckBox chkMmodule = contrl as CheckBox;
            // Copies the header checkbox state to every row's chkSel box.
            if (CheckBoxGameClass.Checked == true)
            {
                chkMmodule.Checked = true;
            }
            else
            {
                chkMmodule.Checked = false;
            }

        }
    }

    private void GetRepeaterBind()
    {
        DataTable dt = game.GameClassAll();
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.CurrentPageIndex = this.CurrentPageNum;
        pds.PageSize = 10;
        // Count is read before AllowPaging is turned on, so it gives the total number of rows
        // rather than the rows on this page.
        int count = pds.Count;
        pds.AllowPaging = true;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        int totalPageCount = pds.PageCount;                       //获取总页数
        this.CurrentPageNum = pds.CurrentPageIndex;
        // For example, on page index 0 of 3 pages, prev is clamped to 0, next is 1 and last is 2;
        // on index 2, next stays 2.
        int prev = this.CurrentPageNum - 1;                       //获取上一页
        int next = this.CurrentPageNum + 1;                       //获取下一页
        int last = totalPageCount - 1;                            //获取尾页
        if (CurrentPageNum <= 0)
        {
            prev = 0;
            //首页或上一页不能点击
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= pds.PageCount - 1)
        {
            //尾页或下一页不能点击
            NextPage.Enabled = false;
            next = CurrentPageNum;
        }

        PageSize.Text = pds.PageSize.ToString();
        PageCount.Text = totalPageCount.ToString();
        Count.Text = count.ToString();
        CurrentPage.Text = (this.CurrentPageNum + 1).ToString();
        // Each pager label holds an anchor that reloads this page at a Currentpage value; the
        // checks below swap it for plain text where that move is not possible.
        FirstPage.Text = "<a href=GameClassManage.aspx?Currentpage=" + 0 + ">首页</a>";
        //首页链接
        RePage.Text = "<a href=GameClassManage.aspx?Currentpage=" + prev.ToString() + ">上一页</a>";
        //上一页链接
        NextPage.Text = "<a href=GameClassManage.aspx?Currentpage=" + next.ToString() + ">下一页</a>";
        //下一页链接
        EndPage.Text = "<a href=GameClassManage.aspx?Currentpage=" + last.ToString() + ">尾页</a>";
        //尾页链接

        RePage.Enabled = true;
        NextPage.Enabled = true;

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
        // CommandArgument carries the row ID; Del removes that row and rebinds, and Edit opens
        // UpdateGameClass.aspx for it.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            game.delGameClass(id);
            GetRepeaterBind();
        }
        else if (e.CommandName == "Edit")
        {
            Response.Redirect("UpdateGameClass.aspx?id=" + id);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Search results are bound straight to the repeater without paging, and the pager labels
        // keep their values from the last GetRepeaterBind; an empty box does nothing.
        if (!string.IsNullOrEmpty(txtSearchGameClass.Text))
        {
            Repeater1.DataSource = game.GameClassType(txtSearchGameClass.Text.Trim());
            Repeater1.DataBind();
        }
    }
}

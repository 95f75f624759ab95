/*
 * Manages skin type classes in a ten-per-page repeater behind an admin login check. Page_Load
 * takes the starting page from the Currentpage query string on the first request, and GetRepeater
 * binds that page and builds the pager links. A header check box ticks or clears all rows. A
 * button deletes every ticked row, and a per-row Del command deletes one row.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_SkinTypeManage : System.Web.UI.Page
{
    #region 声明部分

    B_Game_SkinsClass type = new B_Game_SkinsClass();
    B_Admin admin = new B_Admin();
    /// <summary>
    /// Zero-based page index. Only the first, non-postback request fills it from the query string;
    /// otherwise it stays 0.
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
                // Convert.ToInt32 needs integer text here.
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeater();
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Deletes each ticked row by the id in its LabelHiddenID label. The repeater is not
        // rebound in this handler, so the rows still on screen are the ones bound before the
        // delete.
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            System.Web.UI.Control oldcell = ri.FindControl("item");
            System.Web.UI.Control OldCell2 = ri.FindControl("LabelHiddenID");
            CheckBox rb = oldcell as CheckBox;
            Label lbl = OldCell2 as Label;
            if (rb != null && lbl != null)
            {
                if (rb.Checked == true)
                {
                    type.DelGameSkinClass(DataConverter.CLng(lbl.Text));
                }
            }

        }
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        // Copies the header check box state to each row's item check box without reloading data.
        // Rows that lack the control are skipped.
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            System.Web.UI.Control oldcell = ri.FindControl("item");
            CheckBox rb = oldcell as CheckBox;
            if (rb != null)
            {
                if (CheckBox2.Checked)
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


    private void GetRepeater()
    {
        DataTable dt = type.GameSkinsClassAll();
        if (dt == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource PagedData = new PagedDataSource();
        PagedData.DataSource = dt.DefaultView;
        PagedData.CurrentPageIndex = CurrentPageNum;
        PagedData.PageSize = 10; ;
        int pagesize = PagedData.PageSize;
        // Taken while paging is still off, so it counts all rows in the table, not just the
        // current page.
        int sum = PagedData.Count;
        PagedData.AllowPaging = true;
        Repeater1.DataSource = PagedData;
        Repeater1.DataBind();
        // Pages are total rows over ten, rounded up. For 10 rows PageCount is 1, so index 0 is
        // both first and last: previous and next both target 0 and Endpage is 0.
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
        // Shows a one-based number, so index 2 appears as page 3.
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=SkinTypeManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=SkinTypeManage.aspx?Currentpage=" + pagepref.ToString() + ">上一页</a>";
        NextPage.Text = "<a href=SkinTypeManage.aspx?Currentpage=" + pagenext.ToString() + ">下一页</a>";
        EndPage.Text = "<a href=SkinTypeManage.aspx?Currentpage=" + Endpage.ToString() + ">尾页</a>";
        RePage.Enabled = true;
        NextPage.Enabled = true;
        // Each boundary test below replaces a link with plain text and disables it. On the only
        // page of a one-page list, all four labels end up as plain text.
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
        // The command argument is the skin class id. The Del branch deletes it without rebinding
        // the repeater.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            type.DelGameSkinClass(id);
        }
        else if (e.CommandName == "Edit")
        {
            Response.Redirect("");
        }
    }
}

/*
 * Lists game offices in a paged repeater after an admin login check, and lets the admin search by
 * name, edit, delete one row, or delete all ticked rows. The page index comes from the Currentpage
 * query string only on the first request. GetRepeaterBind rebuilds the grid and the pager links
 * from it. Because the field is not restored on postbacks, rebinding after a delete shows the
 * first page. GetUserName and GetGName are public so the repeater markup can turn stored ids into
 * display names.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_OfficeManage : System.Web.UI.Page
{
    #region 声明部分

    B_Admin admin = new B_Admin();
    B_Game_Office office = new B_Game_Office();
    B_User Buser = new B_User();
    B_Game_Gh gh = new B_Game_Gh();
    /// <summary>
    /// Zero-based page index, reset to 0 on each request unless Page_Load reads it from the query
    /// string.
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
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeaterBind();
        }
    }

    private void GetRepeaterBind()
    {
        DataTable dt = office.GameOfficeAll();
        if (dt == null)
        {
            panelpage.Visible = false;

        }
        PagedDataSource PagedData = new PagedDataSource();
        PagedData.DataSource = dt.DefaultView;
        PagedData.CurrentPageIndex = CurrentPageNum;
        PagedData.PageSize = 10; ;
        int pagesize = PagedData.PageSize;
        // Read before AllowPaging is set, so this is the total number of offices rather than the
        // rows on the current page.
        int sum = PagedData.Count;
        PagedData.AllowPaging = true;
        Repeater1.DataSource = PagedData;
        Repeater1.DataBind();
        // PageCount is total rows over ten, rounded up. For 35 rows that gives 4 pages, last index
        // 3. On index 3 the next link keeps pointing at 3.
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
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=OfficeManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=OfficeManage.aspx?Currentpage=" + pagepref.ToString() + ">上一页</a>";
        NextPage.Text = "<a href=OfficeManage.aspx?Currentpage=" + pagenext.ToString() + ">下一页</a>";
        EndPage.Text = "<a href=OfficeManage.aspx?Currentpage=" + Endpage.ToString() + ">尾页</a>";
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
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem ri in Repeater1.Items)
        {
            // Sets every row's item check box to match the header box, using the rows kept from
            // the last bind. No data is reloaded.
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
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Each ticked row is deleted by the id held in its hidden label. Rows missing either
        // control are passed over.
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
                    office.delGameOffice(DataConverter.CLng(lbl.Text));
                }
            }

        }
        // Rebinding after the loop makes deleted rows vanish. CurrentPageNum is 0 on a postback,
        // so this lands on the first page.
        GetRepeaterBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(txtSearchClass.Text))
        {
            // Search results are bound directly without a PagedDataSource, so all matches show at
            // once and the pager labels keep their old values. An empty box leaves the grid
            // unchanged.
            Repeater1.DataSource = office.GameofficeNameAll(txtSearchClass.Text);
            Repeater1.DataBind();
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // The command argument carries the office id and is converted before the command name is
        // checked.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Edit")
        {
            // Response.Redirect ends the request here, so nothing after it runs for Edit.
            Response.Redirect("EditOffice.aspx?id=" + id);
        }
        else if (e.CommandName == "Del")
        {
            office.delGameOffice(id);
            GetRepeaterBind();
        }
    }
    /// <summary>
    /// Looks the user up by the converted id and returns its UserName, or an empty string when the
    /// lookup gives null.
    /// </summary>
    public string GetUserName(string Uid)
    {
        string name = "";
        if (Buser.GetUserByUserID(DataConverter.CLng(Uid)) != null)
        {
            name = Buser.GetUserByUserID(DataConverter.CLng(Uid)).UserName;

        }
        return name;
    }
    /// <summary>
    /// Calls GetGameGhById with the converted id and returns the Gname field of the result, or an
    /// empty string when the call gives null.
    /// </summary>
    public string GetGName(string GID)
    {
        string name = "";
        if (gh.GetGameGhById(DataConverter.CLng(GID)) != null)
        {
            name = gh.GetGameGhById(DataConverter.CLng(GID)).Gname;
        }
        return name;
    }
}

/*
 * Admin list of space log entries. Page_Load checks the login and, on the first request, calls
 * GetRepeaterBind with the page from the Currentpage query value. GetRepeaterBind binds ten rows
 * per page to Repeater1 and builds pager links back to SpaceLogManage.aspx. CheckBox2 ticks or
 * clears the row checkboxes named itme, and Button1 deletes each ticked row using the id in its
 * lblHide label, then rebinds. Row commands open ViewSpaceLog.aspx or delete a single entry.
 * GetUserName maps user ids to names for the template.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_SpaceLogManage : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_SpaceLog space = new B_Game_SpaceLog();
    B_Game_Gh gh = new B_Game_Gh();
    /// <summary>
    /// Zero-based page index. Only the query string on a first request sets it, so postbacks bind
    /// page 0.
    /// </summary>
    int CurrentPageNum;
    B_User Buser = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeaterBind();
        }
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            // The row checkbox is looked up by the id itme, the same id Button1_Click reads.
            Control chkSelect = item.FindControl("itme");
            CheckBox chk = chkSelect as CheckBox;
            if (CheckBox2.Checked)
            {
                chk.Checked = true;

            }
            else
            { chk.Checked = false; }
        }
    }
    private void GetRepeaterBind()
    {
        DataTable dtGh = space.GetGameSpaceLogAll();
        if (dtGh == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource objPs = new PagedDataSource();
        objPs.DataSource = dtGh.DefaultView;
        objPs.CurrentPageIndex = CurrentPageNum;
        objPs.PageSize = 10;
        int intpagesize = objPs.PageSize;
        // Read before AllowPaging is set, so this is the total number of log rows.
        int counts = objPs.Count;
        objPs.AllowPaging = true;
        Repeater1.DataSource = objPs;
        Repeater1.DataBind();
        int intPageCount = objPs.PageCount;
        CurrentPageNum = objPs.CurrentPageIndex;
        int intPre = CurrentPageNum - 1;
        int intNext = CurrentPageNum + 1;
        // Example: 31 rows with page size 10 give PageCount 4 and endPage 3. On index 3, the next
        // link keeps index 3, and next and last show as plain text.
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
        FirstPage.Text = "<a href=SpaceLogManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=SpaceLogManage.aspx?Currentpage=" + intPre + ">上一页</a>";
        NextPage.Text = "<a href=SpaceLogManage.aspx?Currentpage=" + intNext + ">下一页</a>";
        EndPage.Text = "<a href=SpaceLogManage.aspx?Currentpage=" + endPage + ">尾页</a>";
        // Both are re-enabled after the earlier checks. The checks below disable them again and
        // drop the link markup at the first or last page.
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






    protected void Button1_Click(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control chkSelect = item.FindControl("itme");
            CheckBox chk = chkSelect as CheckBox;
            Control hid = item.FindControl("lblHide");
            Label lhid =hid as Label;
            // Rows missing the checkbox or the lblHide label are skipped.
            if (lhid != null && chk != null)
            {
                if (chk.Checked)
                {
                    space.DeleteGameSpaceLogByLid(DataConverter.CLng(lhid.Text));

                }
            }
        }
        GetRepeaterBind();
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {

        int Id = DataConverter.CLng(e.CommandArgument);

        if (e.CommandName == "view")
        {

            // Response.Redirect ends the response, so the Del check below is not reached for view.
            Response.Redirect("ViewSpaceLog.aspx?id=" + Id + "");
        }
        if (e.CommandName == "Del")
        {
            // The entry is deleted by the id taken from the row's command argument.
            space.DeleteGameSpaceLogByLid(Id);

         
        }
    }
    public string GetUserName(string Uid)
    {
        string user = "";
        // An unknown user id gives an empty string. The user is looked up once for the null test
        // and again to read UserName.
        if (Buser.GetUserByUserID(DataConverter.CLng(Uid)) != null)
        {
            user = Buser.GetUserByUserID(DataConverter.CLng(Uid)).UserName;
        }
        return user;
    }
}

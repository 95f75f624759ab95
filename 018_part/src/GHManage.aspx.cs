/*
 * Admin list of guild records with single and bulk actions. Page_Load checks the admin login and,
 * on the first request, binds the page named by the Currentpage query value through GetRepeateAll.
 * GetRepeateAll pages all rows into Repeater1 ten at a time and builds links back to
 * GHManage.aspx. CheckBox2 ticks or clears every row checkbox. Button1 deletes each ticked row and
 * Button2 marks it as checked, both using the id in that row's hidden label, and both then rebind.
 * The public Get* helpers turn ids and status codes into display text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Guild_GHManage : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Gh gh = new B_Game_Gh();
    B_User Buser = new B_User();
    /// <summary>
    /// Zero-based page index. On a postback a fresh page object leaves it at 0, so rebinding after
    /// a bulk action shows the first page.
    /// </summary>
    int CurrentPageNum;
    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                // A non-numeric value makes Convert.ToInt32 throw. A missing value leaves the
                // index at 0.
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeateAll();
        }
    }

    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            // Only rows whose control named item is a CheckBox are changed; otherwise the as cast
            // yields null and the row is left alone.
            Control control = item.FindControl("item");
            CheckBox cb = control as CheckBox;
            if (cb != null)
            {
                if (CheckBox2.Checked)
                {
                    cb.Checked = true;
                }
                else
                { cb.Checked = false; }
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control chkSelect = item.FindControl("item");
            Control Hidden = item.FindControl("LabelHiddenID");
            Label hid = Hidden as Label;
            CheckBox chk = chkSelect as CheckBox;
            // Rows lacking either the checkbox or the hidden id label are skipped.
            if (chk != null && hid != null)
            { 
                if (chk.Checked == true)
                {
                    // The row id comes from the label text, so the template must render the record
                    // id in LabelHiddenID.
                    gh.delGameGh(DataConverter.CLng(hid.Text));
                }
            }
        }
        GetRepeateAll();
    }
    public string GetIsAuiter(string IsCheck)
    {
        // 0 gives the not-audited label, 1 the audited label, and anything else an empty string.
        int check = DataConverter.CLng(IsCheck);
        if (check == 0)
        { return "未审核"; }
        else if (check == 1)
        { return "已审核"; }
        else
        { return ""; }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control chkSelect = item.FindControl("item");
            Control Hidden = item.FindControl("LabelHiddenID");
            CheckBox chk = chkSelect as CheckBox;
            Label LID = Hidden as Label;
            if (LID != null&&chk!=null)
            {
                if (chk.Checked == true)
                {
                    // Each ticked row is updated in its own call. The rebind below runs once after
                    // the loop, so the list shows the new states.
                    gh.UpdateGameGhCheck(DataConverter.CLng(LID.Text));
                }
            }
        }
        GetRepeateAll();

    }

    private void GetRepeateAll()
    {
        DataTable dtGh = gh.GetGameGhAll();
        if (dtGh == null)
        {
            panelpage.Visible = false;
         
        }
        PagedDataSource objPs = new PagedDataSource();
        objPs.DataSource = dtGh.DefaultView;

        objPs.CurrentPageIndex = CurrentPageNum;
        objPs.PageSize = 10;
        int intpagesize = objPs.PageSize;
        // Taken before AllowPaging is turned on, so this is the total row count, not the rows on
        // the current page.
        int counts = objPs.Count;
        objPs.AllowPaging = true;
        Repeater1.DataSource = objPs;
        Repeater1.DataBind();
        int intPageCount = objPs.PageCount;

        CurrentPageNum = objPs.CurrentPageIndex;

        int intPre = CurrentPageNum - 1;
        int intNext = CurrentPageNum + 1;
        // Example: 23 rows with page size 10 give PageCount 3 and endPage 2. At index 2, next is
        // held at 2, and the next and last controls render as plain text.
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


        FirstPage.Text = "<a href=GHManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=GHManage.aspx?Currentpage=" + intPre + ">上一页</a>";
        NextPage.Text = "<a href=GHManage.aspx?Currentpage=" + intNext + ">下一页</a>";
        EndPage.Text = "<a href=GHManage.aspx?Currentpage=" + endPage + ">尾页</a>";



        // Reset after the checks above. The block below disables them again where needed and
        // replaces the link markup with plain text.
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
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {

        int Id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {  
           gh.delGameGh(DataConverter.CLng(e.CommandArgument));
           GetRepeateAll();
        }
        else if (e.CommandName == "Edit")
        {
            // Response.Redirect ends the current response, so nothing after it runs for Edit.
            Response.Redirect("UpdateGH.aspx?id=" + Id + "");
        }
    }
    public string GetUserName(string Uid)
    {
        string user = "";
        // The user is looked up twice, once to test for null and once to read UserName. An unknown
        // id gives an empty string.
        if (Buser.GetUserByUserID(DataConverter.CLng(Uid)) != null)
        {
            user = Buser.GetUserByUserID(DataConverter.CLng(Uid)).UserName;
        }
        return user;
    }

    public string GetGName(string GID)
    {
        string user = "";
        // Returns the guild's Gname, or an empty string when no guild has that id.
        if (gh.GetGameGhById(DataConverter.CLng(GID)) != null)
        {
            user = gh.GetGameGhById(DataConverter.CLng(GID)).Gname;
        }
        return user;
    }
}

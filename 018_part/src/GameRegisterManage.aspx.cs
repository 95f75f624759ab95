/*
 * Lists game registrations in a ten-row paged repeater and lets an admin delete checked rows or a
 * single row. The login check runs first, and Currentpage is read from the query string only on
 * the first load, which then binds that page through GetRepeaterBind. On a postback CurrentPageNum
 * keeps its default 0, so after a delete the rebind shows the first page whatever page was open.
 * The pager labels hold links that reload the page with another Currentpage value.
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

public partial class manage_Guild_GameRegisterManage : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Register reg = new B_Game_Register();
    /// <summary>
    /// Zero-based page index, 0 unless the first load sets it from the query string.
    /// </summary>
    private int CurrentPageNum;
   
    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                this.CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetRepeaterBind();
        }
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            // Row checkboxes have the ID item; rows without one are left alone.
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
    private void GetRepeaterBind()
    {
        DataTable dt = reg.GameRegisterAll();
        // When no table comes back, the pager panel is hidden.
        if (dt == null)
        {
            panelpage.Visible = false;
        }
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.CurrentPageIndex = this.CurrentPageNum;
        pds.PageSize = 10;
        // This is taken while paging is still off, so it is the total row count shown in Count.
        int count = pds.Count;
        pds.AllowPaging = true;
        Repeater1.DataSource = pds;
        Repeater1.DataBind();
        int totalPageCount = pds.PageCount;                      //获取总页数
       
        this.CurrentPageNum = pds.CurrentPageIndex;
        // For example, at index 1 of 4 pages, prev is 0, next is 2 and last is 3.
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
        FirstPage.Text = "<a href=GameRegisterManage.aspx?Currentpage=" + 0 + ">首页</a>";
        //首页链接
        RePage.Text = "<a href=GameRegisterManage.aspx?Currentpage=" + prev.ToString() + ">上一页</a>";
        //上一页链接
        NextPage.Text = "<a href=GameRegisterManage.aspx?Currentpage=" + next.ToString() + ">下一页</a>";
        //下一页链接
        EndPage.Text = "<a href=GameRegisterManage.aspx?Currentpage=" + last.ToString() + ">尾页</a>";
        //尾页链接

        RePage.Enabled = true;
        NextPage.Enabled = true;

        // The checks below turn each link into plain text where it would point at the page already
        // shown or past an end.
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


    protected void Button2_Click(object sender, EventArgs e)
    {
        // The hidden label lblHide holds the row ID passed to delGameRegister for every checked
        // row.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control item1 = item.FindControl("item");
            Control lblHide=item.FindControl("lblHide");
            CheckBox CheckBox=item1 as CheckBox;
            Label label = lblHide as Label;
            if (CheckBox!=null&&label!=null)
            {
                
            if (CheckBox.Checked)
            {
                reg.delGameRegister(DataConverter.CLng(label.Text));
            }
            }
            
        }
        // The rebind uses page index 0 here, since the query string is not read on postbacks.
        GetRepeaterBind();
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Only the Del command is handled; any other command name is ignored.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            reg.delGameRegister(id);
            GetRepeaterBind();
        }
    }
}

/*
 * Admin page for approving or deleting video room applications. Page_Load checks the admin login.
 * On the first request it acts on the menu query value for the application named by id. "open"
 * turns the application into a video room unless the same company already has a room for that job,
 * and "del" deletes it. In every case it then loads all remaining applications and pages them into
 * gvCard with Bind, and Getjobname turns job IDs into names for the grid.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using System.Web.UI.WebControls;

public partial class CN_galmerel_Content_VideoHouseVerify : System.Web.UI.Page
{
    B_VideoHouseApply vll = new B_VideoHouseApply();
    M_VideoHouseApply vinfo = new M_VideoHouseApply();

    B_Admin badmin = new B_Admin();
    B_VJobInfo Jll = new B_VJobInfo();
    B_VideoHouse house = new B_VideoHouse();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                string menu = Request.QueryString["menu"];
                int id = DataConverter.CLng(Request.QueryString["id"]);
                // The application is loaded before the switch; the "del" branch only needs id.
                M_VideoHouseApply mi = vll.GetSelect(id);
                switch (menu)
                {
                    case "open":
                        // A room with the same RJob and ComapnyID blocks approval, so this path
                        // creates at most one room per company and job.
                        if (house.Select_Where("RJob=" + mi.RJob + " and ComapnyID="+mi.ComapnyID+"", "*", "").Rows.Count == 0)
                        {
                            M_VideoHouse mh = new M_VideoHouse();
                            mh.Addtime = mi.Addtime;
                            mh.ComapnyID = mi.ComapnyID;
                            // Expires and Ristrue are set to 1 for each approved room; the other
                            // fields are copied from the application.
                            mh.Expires = 1;
                            mh.Ristrue = 1;
                            mh.RJob = mi.RJob;
                            mh.RMaxSize = mi.RMaxSize;
                            mh.RMinSize = mi.RMinSize;
                            mh.Rname = mi.Rname;
                            mh.Rusernum = mi.Rusernum;
                            mh.Dredgetime = mi.Dredgetime;
                            house.GetInsert(mh);
                            // The application is deleted only after the room is inserted, so it
                            // leaves the pending list once it has a room.
                            vll.GetDelete(id);
                            // The alert script is written ahead of the page output. The browser
                            // then navigates to GalmerelHouse.aspx, while the server still renders
                            // the list below.
                            Response.Write("<script>alert('审核通过成功');location.href='GalmerelHouse.aspx';</script>");
                        }
                        else
                        {
                            // A rejected approval leaves the application in place.
                            Response.Write("<script>alert('审核失败！该职位已开设房间');location.href='VideoHouseVerify.aspx';</script>");
                        }
                        break;
                    case "del":
                        vll.GetDelete(id);
                        Response.Write("<script>alert('删除成功!');location.href='VideoHouseVerify.aspx';</script>");
                        break;
                    // An unknown menu value does nothing and falls through to the listing.
                    default:
                        break;
                }
            }
            // Runs after any action, so a deleted or approved application no longer appears.
            DataTable dt = vll.Select_All();
            Bind(dt);
        }
    }
    protected string Getjobname(string jobid)
    {
        int id = DataConverter.CLng(jobid);
        M_VJobInfo mi = Jll.GetSelect(id);
        // Returns the Jname of the job found for the converted ID.
        return mi.Jname;
    }
    private void Bind(DataTable dd)
    {
        int page;
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int requestedPage = page;
        // A missing page value converts to 0 and becomes page 1. For example, 21 applications give
        // 3 pages, and page 3 disables the next link.
        if (page <= 0)
            page = 1;

        DataTable dt = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 10; //分页数

        ps.CurrentPageIndex = page - 1;
        gvCard.DataSource = ps;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

        int counts = ps.PageCount;

        int up = page - 1;
        int down = page + 1;
        int endp = counts;
        if (counts <= page)
        {
            down = counts; Downpage.Enabled = false; //如果只有一页，那么下一页不可用
        }
        else { Downpage.Enabled = true; }
        if (up <= 0)
        {
            up = 0;
            Nextpage.Enabled = false; //如果已经是第一页，那么上一页不可用
        }
        else { Nextpage.Enabled = true; }

        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + up.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + down.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + endp.ToString() + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = counts.ToString();
        pagess.Text = ps.PageSize.ToString();
        //显示当前页数和下拉列表中所有的页数
        //显示出所有的序列
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= counts; i++)
                DropDownList1.Items.Add(i.ToString());
        }
        // Selects the requested number, before the clamp to 1 above.
        DropDownList1.SelectedValue = requestedPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("VideoHouseVerify.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }


}

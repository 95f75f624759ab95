/*
 * Lists the logged-in company's video records in a paged grid. Page_Load checks the login, shows
 * the site and user names, and on the first request loads the rows whose ComapnyID equals the
 * user's ID and passes them to Bind. Bind takes the page number from the posted DropDownList1
 * value or from the CurrentPage query value. It binds that page of ten rows to gvVideo and writes
 * first, previous, next and last links that return to this page through the Currentpage query
 * value.
 */
using System;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using EvreTix.Components;
using System.Web.UI.WebControls;
using System.Data;

public partial class CN_galmerel_CompanyVideo : System.Web.UI.Page
{
    protected B_User buser = new B_User();
    protected B_VideoInfo bll = new B_VideoInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        //判断用户是否已经登陆
        buser.CheckIsLogin();
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        M_UserInfo mu = buser.GetLogin();
        // A user that GetLogin cannot resolve is sent to Login.aspx. Redirect ends the request, so
        // the code below runs only for a resolved user.
        if (mu.IsNull)
        {
            Response.Redirect("Login.aspx");
        }
        else
        {
            LblUserName.Text = mu.UserName;
        }

        if (!IsPostBack)
        {
            DataTable dt = bll.Select_Where("ComapnyID=" + buser.GetLogin().UserID  + "", "*", "");
            Bind(dt);
        }
    }
    private void Bind(DataTable dd)
    {
        int page;
        // Convert.ToInt32 turns a missing value into 0, which the clamp below raises to page 1.
        // The query lookup ignores case, so the Currentpage links written below are read here as
        // CurrentPage.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int requestedPage = page;
        if (page <=0)
            page = 1;

        DataTable dt = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 10; //分页数

        ps.CurrentPageIndex = page - 1;
        gvVideo.DataSource = ps;
        gvVideo.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

        // PageCount rounds up: 25 rows at 10 per page give 3 pages. On page 2, up is 1 and down is
        // 3. On page 3, counts <= page holds, so down stays 3 and the next link is disabled.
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
        // Selects the number as it was requested, before the clamp to 1 above.
        DropDownList1.SelectedValue = requestedPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The chosen page number is passed to VideoManage.aspx, not to this page.
        Response.Redirect("VideoManage.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
}

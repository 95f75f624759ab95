/*
 * Admin page that lists guess-game categories, ten rows per grid page, and can delete one category
 * first. On a first request Page_Load carries out any delete named by the del query value, loads
 * every row with a nonzero ID and passes the table to Bind. Bind picks the page number and fills
 * the grid, the page links, the labels and the page drop-down. Picking a page in the drop-down
 * redirects back with that page in the query.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.SQLDAL;

public partial class manage_GuessGame_GuessGameCateManage : System.Web.UI.Page
{
    B_GuessGameCate b_GuessGameCate = new B_GuessGameCate();

    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        if (!IsPostBack)
        {
            // The delete runs before the select, so the list that is shown already leaves out the
            // removed row.
            if (Request.QueryString["del"] != null && Request.QueryString["del"] != "")
            {
                b_GuessGameCate.GetDelete(Convert.ToInt32(Request.QueryString["del"]));
            }

            DataTable dt = new System.Data.DataTable();
            dt = b_GuessGameCate.Select_Where("ID<>0", "*", " OrderID,ID Desc");
            if (dt != null)
            {
                Bind(dt);
            }
        }

    }

    private void Bind(DataTable dd)
    {
        System.Data.DataTable dtblSites = dd;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dtblSites.DefaultView;
        DataTable dtbl = dtblSites;

        pds.AllowPaging = true;
        pds.PageSize = 10;

        int CurrentPage;
        // A missing Currentpage value converts to 0, and the check below turns that into page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int PageNow = CurrentPage;

        if (PageNow <= 0)
        {
            PageNow = 1;
        }
        // PagedDataSource counts pages from zero, so page 1 is index 0.
        pds.CurrentPageIndex = PageNow - 1;
        gvCard.DataSource = pds;
        gvCard.DataBind();
        Allnum.Text = dtbl.DefaultView.Count.ToString();
        int pages = pds.PageCount;
        int PageCurrent = pds.CurrentPageIndex;
        int uppg = PageNow - 1;
        int downpg = PageNow + 1;
        int npgcount = pages;


        // Example: 23 rows give 3 pages. On page 3 the next link stays at 3 and is disabled, and
        // the previous link points to 2.
        if (pages <= PageNow)
        {
            downpg = pages;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (uppg <= 0)
        {
            uppg = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link passes 0, which Bind treats as page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + uppg + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + downpg + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + npgcount + ">尾页</a>";
        Nowpage.Text = PageNow.ToString();
        PageSize.Text = pages.ToString();
        pagess.Text = pds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            // Items are added only on a first request, so a postback does not add a second set of
            // numbers.
            for (int i = 1; i <= pages; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = CurrentPage.ToString();
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The redirect makes the next request a non-postback, so Page_Load runs again and rebinds
        // at the chosen page.
        Response.Redirect("GuessGameCateManage.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
}

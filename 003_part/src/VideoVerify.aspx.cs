/*
 * Admin review page for uploaded videos. On a first GET, the query key "ok" sets that video's
 * State to 1 and "del" deletes it; then every video row is bound to the Repeater, 10 per page,
 * with first, previous, next and last links. The page number comes from the posted drop-down or
 * the Currentpage query value, and choosing a page in the drop-down redirects with that number.
 * GetStatus turns the State code into the label the markup shows.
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
using EvreTix.Model;

public class CN_galmerel_Content_VideoVerify : System.Web.UI.Page
{
    protected Repeater gvCard;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;
    protected HtmlForm form1;

    B_VideoInfo bnvi = new B_VideoInfo();
    B_Admin badmin = new B_Admin();
    M_VideoInfo mnvi = new M_VideoInfo();


    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        if (!IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["ok"]))
            {
                // Convert.ToInt32 throws FormatException for a non-numeric value, so only numeric
                // ids reach the update.
                mnvi = bnvi.GetSelect(Convert.ToInt32(Request.QueryString["ok"]));
                mnvi.State = 1;
                bnvi.GetUpdate(mnvi);
                Response.Write("<script>alert('审核通过');</script>");
            }
            else if (!string.IsNullOrEmpty(Request.QueryString["del"]))
            {
                bnvi.GetDelete(Convert.ToInt32(Request.QueryString["del"]));
                Response.Write("<script>alert('删除成功');</script>");
            }

            // The list is rebuilt only on GET requests; the drop-down handler redirects, so a page
            // change also arrives as a fresh GET.
            DataTable dt = new DataTable();
            dt = bnvi.Select_All();
            Bind(dt);
        }
    }

    private void Bind(DataTable dd)
    {
        int Currentpage;
        int pagesize;
        // Convert.ToInt32 of a missing (null) query value returns 0, and ASP.NET query-string keys
        // are case-insensitive, so the "?Currentpage=" links are read here.
        if (Request.Form["DropDownList1"] != null)
        {
            Currentpage = Convert.ToInt32(Request.Form["DropDownList1"].ToString());
        }
        else
        {
            Currentpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // pagesize holds the 1-based page number, not a row count; 0 or a negative value becomes
        // page 1, so no query value shows CurrentPageIndex 0.
        pagesize = Currentpage;
        if (pagesize <= 0)
        {
            pagesize = 1;
        }
        DataTable dt = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        // With 25 rows, PageCount is 3: pages 1 and 2 hold 10 rows each, and page 3 holds 5.
        ps.PageSize = 10;
        ps.CurrentPageIndex = pagesize - 1;
        gvCard.DataSource = ps;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

        int pagecount = ps.PageCount;
        int currentpage = ps.CurrentPageIndex;
        int previo = pagesize - 1;
        int next = pagesize + 1;
        int last = pagecount;
        // Downpage carries the next-page link and Nextpage the previous-page link. On page 3 of 3,
        // next is clamped to 3 and Downpage is disabled; on page 1, previo becomes 0 and Nextpage
        // is disabled.
        if (pagecount <= pagesize)
        {
            next = pagecount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (previo <= 0)
        {
            previo = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link passes 0, which the clamp above turns into page 1; the last-page
        // link passes PageCount.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + previo.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + next.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + last.ToString() + ">尾页</a>";
        Nowpage.Text = pagesize.ToString();
        PageSize.Text = pagecount.ToString();
        pagess.Text = ps.PageSize.ToString();
        if (!this.Page.IsPostBack)
        {
            // Items 1 to PageCount are added only on the first load; their text doubles as the
            // posted value.
            for (int i = 1; i <= pagecount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = Currentpage.ToString();

    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("VideoVerify.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }

    /// <summary>
    /// "0" shows as awaiting review and "1" as approved; any other code gives an empty string.
    /// </summary>
    protected string GetStatus(string status)
    {
        string sta = "";
        switch (status)
        {
            case "0":
                sta = "待审核";
                break;
            case "1":
                sta = "审核通过";
                break;
        }
        return sta;
    }
}

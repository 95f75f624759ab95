/*
 * Shows the logged-in user's balance records within a date range, 20 rows per page, with first,
 * previous, next and last links and a page drop-down. The first request defaults the range to the
 * past seven days and loads it through the same handler the search button uses. Bind takes the
 * page number from the posted drop-down when present, otherwise from the CurrentPage query value.
 * Picking a page in the drop-down redirects with that number in the query string.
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

public partial class manage_playgame_ShowPayList : System.Web.UI.Page
{
    protected TextBox txtStartTime;
    protected TextBox txtEndTime;
    protected Button Button1;
    protected GridView gvPayList;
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

    B_GM_Balance bgp = new B_GM_Balance();
    private B_User bu = new B_User();
    M_UserInfo muio = new M_UserInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check must run before GetLogin, because the user ID taken from muio scopes
        // every query.
        bu.CheckIsLogin();
        muio = bu.GetLogin();
        if (!IsPostBack)
        {
            // Dates use the server culture's default format and are later embedded as SQL
            // literals, so SQL Server must be able to parse that format.
            txtStartTime.Text = DateTime.Now.AddDays(-7).ToString();
            txtEndTime.Text = DateTime.Now.ToString();
            Button1_Click(null, null);
            if (Request.QueryString["Currentpage"] != null)
            {
                string Currentpage = Request.QueryString["Currentpage"];
                // This must follow the load above, because Bind adds the drop-down items only on
                // the first request.
                DropDownList1.SelectedValue = Currentpage;
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string sql = " 1=1 and userID=" + muio.UserID;
        if (!string.IsNullOrEmpty(txtStartTime.Text.Trim()))
        {
            // DATEDIFF(dd, BalTime, start) <= 0 keeps rows dated on or after the start day, and
            // the end test keeps rows on or before the end day; a record on the start day gives 0
            // and is kept.
            sql = sql + " and DATEDIFF(dd,BalTime,'" + txtStartTime.Text.Replace("'", "''") + "')<=0";
        }
        if (!string.IsNullOrEmpty(txtEndTime.Text.Trim()))
        {
            sql = sql + " and DATEDIFF(dd,BalTime,'" + txtEndTime.Text.Replace("'", "''") + "')>=0";
        }
        DataTable dd = bgp.Select_Where(sql," * ","");
        if (dd != null)
        {
            Bind(dd);
        }
    }
    private void Bind(DataTable dd)
    {

        int currentPage;//当前页码
        if (Request.Form["DropDownList1"] != null)
        {
            //通过DropDownList控件得到当前页码
            currentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            //通过URL传值的方式得到当前页码
            currentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        //判断在浏览器中直接输入页码时超出范围
        if (currentPage <= 0)
        {
            currentPage = 1;
        }
        DataTable ds = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = ds.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 20;//每页显示的条数
        // PagedDataSource indexes pages from zero, so page 1 becomes index 0.
        ps.CurrentPageIndex = currentPage - 1;//当前页码
        gvPayList.DataSource = ps;
        gvPayList.DataBind();
        //总数显示
        Allnum.Text = ds.DefaultView.Count.ToString();
        //页数统计
        int pagecount = ps.PageCount;
        int pagenum = ps.CurrentPageIndex;
        int nowpage = currentPage - 1;
        int intnum = currentPage + 1;
        int endpage = pagecount;
        // When on or past the last page, the next link is pinned to the last page and disabled; on
        // page 3 of 5, the links are 2 and 4 instead.
        if (pagecount <= currentPage)
        {
            intnum = pagecount;
            this.Downpage.Enabled = false;
        }
        else
        {
            this.Downpage.Enabled = true;
        }
        // Nextpage holds the previous-page link, which is disabled on the first page.
        if (nowpage <= 0)
        {
            nowpage = 0;
            this.Nextpage.Enabled = false;
        }
        else
        {
            this.Nextpage.Enabled = true;
        }
        // The first-page link passes 0, which Bind raises to 1.
        this.Toppage.Text = "<a href=?Currentpage=" + 0 + ">首页</a>";
        this.Nextpage.Text = "<a href=?Currentpage=" + nowpage + ">上一页</a>";
        this.Downpage.Text = "<a href=?Currentpage=" + intnum + ">下一页</a>";
        this.Endpage.Text = "<a href=?Currentpage=" + endpage + ">尾页</a>";
        this.Nowpage.Text = currentPage.ToString();
        this.PageSize.Text = pagecount.ToString();  //总页数
        this.pagess.Text = ps.PageSize.ToString();//每页数量大小
        //通过当前页码控制下拉列表的显示
        if (!this.Page.IsPostBack)
        {
            // Items are added only on the first request; on postbacks the drop-down keeps its
            // items from view state, and zero pages adds none.
            for (int i = 1; i <= pagecount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The chosen page travels in the query string, where Bind reads it on the next request.
        Response.Redirect("ShowPayList.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
}

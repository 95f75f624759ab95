/*
 * Lists the guessing games still open for betting in a grid, ten per page. On first load Page_Load
 * queries games with IsOver=1 whose OverTime lies ahead of now and hands the table to Bind. Bind
 * reads the wanted page from the posted DropDownList1 or the CurrentPage query value, binds that
 * slice, and fills the count labels, navigation links and page dropdown. Choosing a page redirects
 * back here with that number, so each page change is a fresh first load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_GuessGame_GuessGame : System.Web.UI.Page
{
    B_GuessGame bgg = new B_GuessGame();
    M_GuessGame mgg = new M_GuessGame();
    M_GuessGameCate m_GuessGameCate = new M_GuessGameCate();
    B_GuessGameCate b_GuessGameCate = new B_GuessGameCate();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            System.Data.DataTable dtGuessGame = new System.Data.DataTable();
		    // The comparison time is built from DateTime.Now as text. A null table skips binding
		    // and leaves the grid empty.
		    dtGuessGame = bgg.Select_Where(" IsOver=1 and OverTime>'" + DateTime.Now + "'", "*", "");
		    if(dtGuessGame!=null) { 
                Bind(dtGuessGame);
            }
        }
    }
    void Bind(System.Data.DataTable dd)
    {
        // A posted dropdown value wins over the query string. A missing query value converts to 0,
        // which the next step raises to page 1.
        int currPage;
        if (Request.Form["DropDownList1"] != null)
        {
            currPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int thisPage = currPage;
        if (thisPage <= 0)
        {
            thisPage = 1;
        }
        System.Data.DataTable dt1 = dd;
        System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();
        pds.DataSource = dt1.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;
        pds.CurrentPageIndex = thisPage - 1;
        gvCard.DataSource = pds;
        gvCard.DataBind();
        Allnum.Text = dt1.DefaultView.Count.ToString();
        int TPage = pds.PageCount;
        int PrevPage = thisPage - 1;
        int NextPage = thisPage + 1;
        int LastPage = TPage;
        // With 25 rows there are 3 pages. On page 3 TPage equals thisPage, so the next link stays
        // at 3 and Downpage is disabled. On page 1 PrevPage is 0, so Nextpage, which holds the
        // previous-page link, is disabled.
        if (TPage <= thisPage)
        {
            NextPage = TPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (PrevPage <= 0)
        {
            PrevPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + PrevPage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + NextPage + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + LastPage + ">尾页</a>";
        Nowpage.Text = thisPage.ToString();
        PageSize.Text = TPage.ToString();
        pagess.Text = pds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            for (int i = 1; i <= TPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = currPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("GuessGame.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
    //通过Cate的ID得到Cate的名称
    public EvreTix.Model.M_GuessGameCate GetCate(int cateID)
    {
        // Also overwrites the m_GuessGameCate field with the fetched record.
        m_GuessGameCate = b_GuessGameCate.GetSelect(cateID);
        return m_GuessGameCate;
    }
}

/*
 * Lists the logged-in user's saved prints, newest first, twelve per page, in the dlPic list.
 * Page_Load loads the rows and passes them to Bind only when there is at least one. Bind picks the
 * page from the posted page drop-down or the query string, then fills the first, previous, next
 * and last links, the page counters and the drop-down.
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
using EvreTix.Components;

public partial class User_PrintServer_ImageList : System.Web.UI.Page
{
    B_Print bpbll = new B_Print();
    private B_User bubll = new B_User();
    private B_PrintType bptbll = new B_PrintType();
    string foldername = "";
    string dir = "";
    string str3 = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        bubll.CheckIsLogin();
        LblUserName.Text = bubll.GetLogin().UserName;
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName; 
        DataTable Adt = new DataTable();
        // The rows are filtered to the current user's ID and sorted by add time descending, so
        // page 1 holds the newest prints.
        Adt = bpbll.Select_Where(" P_UserID=" + bubll.GetLogin().UserID, " * ", " P_AddTime desc");
        if (Adt != null && Adt.Rows.Count > 0)
        {
            Bind(Adt);
        }
    }

    #region

    private void Bind(DataTable dt)
    {
        int CurrentPage;
        // A posted drop-down choice wins over the link's query value. The links write
        // "Currentpage", but ASP.NET query-string lookup ignores case, so they still reach this
        // key.
        if (Request.Form["DropDownList1"] != null)    
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        // A missing, zero or negative page becomes 1. This is also why the first-page link, which
        // passes 0, lands on page 1.
        if (CurrentPage <= 0) CurrentPage = 1;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;

        pds.AllowPaging = true;
        pds.PageSize = 12;
        pds.CurrentPageIndex = CurrentPage - 1;

        this.dlPic.DataSource = pds;
        this.dlPic.DataBind();

        Allnum.Text = dt.DefaultView.Count.ToString();

        int NumberPage = pds.PageCount;
        int Currentpage = pds.CurrentPageIndex;
        // NextPage is the previous page and DownPage is the next page. For example, with 30 rows
        // there are 3 pages. On page 3, NumberPage <= CurrentPage, so DownPage stays 3 and its
        // link is disabled. On page 1, NextPage is 0 and the previous link is disabled.
        int NextPage = CurrentPage - 1;
        int DownPage = CurrentPage + 1;
        int EndPage = NumberPage;
        if (NumberPage <= CurrentPage)
        {
            DownPage = NumberPage;
            Downpage.Enabled = false;

        }
        else
        {
            Downpage.Enabled = true;
        }

        if (NextPage <= 0)
        {
            NextPage = 0;
            Nextpage.Enabled = false;

        }
        else
        {
            Nextpage.Enabled = true;
        }


        this.Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        this.Nextpage.Text = "<a href=?Currentpage=" + NextPage.ToString() + ">上一页</a>";
        this.Downpage.Text = "<a href=?Currentpage=" + DownPage.ToString() + ">下一页</a>";
        this.Endpage.Text = "<a href=?Currentpage=" + EndPage.ToString() + ">尾页</a>";
        this.Nowpage.Text = CurrentPage.ToString();
        this.PageSize.Text = NumberPage.ToString();
        this.pagess.Text = pds.PageSize.ToString();

        // Adds one entry per page, from 1 to PageCount, so the drop-down's value is a 1-based page
        // number that the branch above reads back.
        for (int i = 1; i < NumberPage + 1; i++)
        {
            this.DropDownList1.Items.Add(i.ToString());
        }
    }
    #endregion
}

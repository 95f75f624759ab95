/*
 * Admin page that lists manufacturers 20 per page. Page_Load checks the admin login, disables
 * caching and reads the 1-based page number from the query string. CheckKeyword then passes the
 * filtered form keyword to BindData, which pages the table into the repeater and renders the
 * pager. Each bound row appends its producer name to m_allUser.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI; 
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Shop_Producerlist : System.Web.UI.Page
{
    B_Manufacturers bll = new B_Manufacturers();
    protected int i;
    protected string m_allUser = "";
    protected string m_allUserName = "";
    protected string m_UserInput;
    protected int PageSize;
    protected int CurrentPageIndex;
    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        function.SetPageNoCache();
        m_UserInput = Request.QueryString["OpenerText"];
        PageSize = 20;                 //每页20条
        if (string.IsNullOrEmpty(Request.QueryString["p"]))
        {
            // With no "p" in the query string, the first page is shown.
            CurrentPageIndex = 1;
        }
        else
        {
            CurrentPageIndex = DataConverter.CLng(Request.QueryString["p"]);
        }
        CheckKeyword();
    }
    private void BindData(string keyword)
    {
        DataTable dt = bll.GetManufacturersAll("");
        // Shows the empty-list notice only when no manufacturer rows came back.
        DivUserName.Visible = dt.Rows.Count == 0 ? true : false;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = dt.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = PageSize;
        // Turns the 1-based page number into the 0-based index and clamps it to existing pages.
        // With 45 rows (3 pages), p=5 gives min(5,3)-1=2, the last page, and p=0 gives
        // max(0,-1)=0.
        pds.CurrentPageIndex = Math.Max(0, Math.Min(CurrentPageIndex, pds.PageCount) - 1);
        RepUser.DataSource = pds;
        int allcount = dt.Rows.Count;
        pager1.InnerHtml = function.ShowPage(allcount, PageSize, CurrentPageIndex, true, "个");
        RepUser.DataBind();
    }

    private void CheckKeyword()
    {
        string Keyword = DataSecurity.FilterBadChar(Request.Form["TxtKeyWord"]);
        BindData(Keyword);
    }
    protected void RepUser_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // Builds a comma-separated list of producer names from the bound rows, skipping header
            // and footer items; the first name gets no leading comma.
            if (string.IsNullOrEmpty(m_allUser))
                m_allUser = DataBinder.Eval(e.Item.DataItem, "Producername").ToString();
            else
                m_allUser += "," + DataBinder.Eval(e.Item.DataItem, "Producername").ToString();
        }
    }
}

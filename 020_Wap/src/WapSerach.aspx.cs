/*
 * Searches articles by keyword and renders the matches as a paged WML list. Page_Load maps the
 * Sclass parameter to a search type, and only "article" runs a search, with type 1. Any other
 * class leaves the table empty and produces the no-records message. Bind slices the result into
 * pages of twelve and builds navigation links and a jump form that carry key and Sclass forward.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using EvreTix.Common;
using System.Security.Cryptography;

public partial class Wap_WapSerach : System.Web.UI.Page
{
    private EvreTix.BLL.B_WapArticle bw = new EvreTix.BLL.B_WapArticle();

    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id=\"main\" title=\"搜索结果\">");
        Response.Write("<p align=\"left\">");

        // Missing parameters default to "0"; an Sclass of "0" matches no case, so the page shows
        // no records.
        string key = String.IsNullOrEmpty(Request.QueryString["key"]) ? "0" : Request.QueryString["key"].ToString();
        string Sclass = String.IsNullOrEmpty(Request.QueryString["Sclass"]) ? "0" : Request.QueryString["Sclass"].ToString();

        // Starts as an empty table so the row check below works when no search runs.
        DataTable dt = new DataTable();
        switch (Sclass)
        {
            case "article":
                dt = bw.SerachType(key, 1);//文章
                if (dt.Rows.Count > 0)
                {
                    Response.Write(Bind(dt, key, 12, Sclass));
                }
                break;
        }

        // Also reached when the article search returns nothing, since Bind was skipped for an
        // empty result.
        if (dt.Rows.Count < 1)
        {
            Response.Write("当前没有记录！<br/>--------<br/>");
            Response.Write("<a href=\"index.aspx\">返回首页</a>");
        }
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }

    private string Bind(System.Data.DataTable dd, string key, int pagesize, string Sclass)
    {
        int CurrentPage;
        // Read case-insensitively, so the "Currentpage" links below arrive here; zero or missing
        // means page 1.
        int iPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);

        CurrentPage = iPage;
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        System.Data.DataTable dtSourceTable = dd;
        PagedDataSource objPage = new PagedDataSource();

        objPage.DataSource = dtSourceTable.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = pagesize;
        // Clamped to the last page. For example, 30 results at 12 per page give 3 pages, so a
        // request for page 9 shows page 3, rows 24 to 29.
        if (CurrentPage > objPage.PageCount)
        {
            CurrentPage = objPage.PageCount;
        }

        objPage.CurrentPageIndex = CurrentPage - 1;

        int RecordCount = dtSourceTable.DefaultView.Count;
        int PageCount = objPage.PageCount;
        int CPage = objPage.CurrentPageIndex;
        int PPage = CurrentPage - 1;
        int NPage = CurrentPage + 1;
        int LPage = PageCount;
        string strHTML = "";
        // Key and class are URL-encoded for the href values and HTML-encoded for the postfield
        // values below.
        string urlKey = HttpUtility.UrlEncode(key);
        string urlSclass = HttpUtility.UrlEncode(Sclass);

        for (int i = 0; i < objPage.Count; i++)
        {
            strHTML = strHTML + "<a href=\"WapContent.aspx?aid=" + dd.Rows[i + objPage.PageSize * objPage.CurrentPageIndex]["A_ID"].ToString() + "\">" + EvreTix.Common.BaseClass.CutText(dd.Rows[i + objPage.CurrentPageIndex * objPage.PageSize]["title"].ToString(), 30, "...") + "</a><br/>";
        }

        strHTML = strHTML + "共" + RecordCount + "条信息 每页" + objPage.PageSize.ToString() + "条 第" + CurrentPage.ToString() + "页<br/>";
        strHTML = strHTML + "<a href=\"?Currentpage=0" + "&amp;key=" + urlKey + "&amp;Sclass=" + urlSclass + "\">第一页</a>  ";
        strHTML = strHTML + "<a href=\"?Currentpage=" + PPage.ToString() + "&amp;key=" + urlKey + "&amp;Sclass=" + urlSclass + "\">上一页</a>  <br/>";
        strHTML = strHTML + "<a href=\"?Currentpage=" + NPage.ToString() + "&amp;key=" + urlKey + "&amp;Sclass=" + urlSclass + "\">下一页</a> ";
        strHTML = strHTML + "<a href=\"?Currentpage=" + LPage.ToString() + "&amp;key=" + urlKey + "&amp;Sclass=" + urlSclass + "\">尾页</a> ";
        // The jump box is pre-filled with the zero-based page index, so on page 2 it shows 1.
        strHTML = strHTML + "<input type=\"text\" name=\"m_p\" size=\"2\" value=\"" + objPage.CurrentPageIndex + "\"/>";
        strHTML = strHTML + "<anchor>GO";
        strHTML = strHTML + "<go href=\"WapSerach.aspx\" method=\"get\">";
        strHTML = strHTML + "<postfield name=\"Currentpage\" value=\"$(m_p)\"/>";
        strHTML = strHTML + "<postfield name=\"key\" value=\"" + HttpUtility.HtmlEncode(key) + "\"/>";
        strHTML = strHTML + "<postfield name=\"Sclass\" value=\"" + HttpUtility.HtmlEncode(Sclass) + "\"/>";
        strHTML = strHTML + "</go></anchor><br/>";

        return strHTML;
    }
}

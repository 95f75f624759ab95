/*
 * Renders one WAP column as a WML card: header and footer blocks taken from the node's layout,
 * with a paged article list between them. Page_Load rejects a missing Nodeid and splits the node's
 * layout table three ways with DTable. It writes the first two parts, then the articles chosen by
 * node and type through Bind, then the third part. Bind carries nodeid, type and the optional spID
 * in every link it builds, so paging and filter switching stay on the same column.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class Wap_WapColumnList : System.Web.UI.Page
{
    EvreTix.BLL.B_WapOrder wll = new EvreTix.BLL.B_WapOrder();
    EvreTix.BLL.B_CreateWapHtml bc = new EvreTix.BLL.B_CreateWapHtml();
    private EvreTix.BLL.B_WapNode bw = new EvreTix.BLL.B_WapNode();
    private EvreTix.BLL.B_WapArticle ba = new EvreTix.BLL.B_WapArticle();

    protected void Page_Load(object sender, EventArgs e)
    {
        // An absent Nodeid becomes the "-1" sentinel, which triggers the error message below.
        string nodeid = String.IsNullOrEmpty(Request.QueryString["Nodeid"]) ? "-1" : Request.QueryString["Nodeid"].ToString();
        if (nodeid == "-1")
            function.WriteErrMsg("非法操作");

        //接收程序的类别和广告位置
        string spID = String.IsNullOrEmpty(Request.QueryString["spID"]) ? "-1" : Request.QueryString["spID"].ToString();

        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<wml>");
        Response.Write("<head>");
        Response.Write("<meta http-equiv=\"Cache-Control\" content=\"max-age=0\"/>");
        Response.Write("<meta http-equiv=\"Cache-Control\" content=\"no-cache\"/>");
        Response.Write("</head>");
        Response.Write("<card id=\"main\" title=\"" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "\">");
        Response.Write("<p align=\"left\">");

        DataTable dtm = wll.GetMain(nodeid, -1);
        DataTable dh = bw.DTable(dtm, 1);
        DataTable df = bw.DTable(dtm, 2);
        DataTable dd = bw.DTable(dtm, 3);

        Response.Write(bc.OutStr(dh, spID));
        Response.Write(bc.OutStr(df, spID));

        // Without a type parameter, -1 is passed to SelectGetNode; the filter links built in Bind
        // set types 1 to 4.
        int type = String.IsNullOrEmpty(Request.QueryString["type"]) ? -1 : DataConverter.CLng(Request.QueryString["type"]);

        DataTable rs = ba.SelectGetNode(nodeid, type);

        // Bind is only called with at least one row, so its page count is at least one and its
        // clamping never produces page zero.
        if (rs.Rows.Count > 0)
        {
            Response.Write(this.Bind(rs, nodeid, 3, type, spID));
        }
        else
        {
            Response.Write("当前没有记录！<br/>--------<br/>");
            Response.Write("<a href=\"index.aspx\">返回首页</a>");
        }

        Response.Write(bc.OutStr(dd, spID));

        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }

    private string Bind(System.Data.DataTable dd, string nodeid, int pagesize, int type, string spID)
    {
        string strspID = "";
        if (spID != "-1")
        {
            // Prefixed with the WML-escaped ampersand so it can be appended directly to any link's
            // query string.
            strspID = "&amp;spID=" + HttpUtility.UrlEncode(spID);
        }
        string urlNodeid = HttpUtility.UrlEncode(nodeid);

        int CurrentPage;
        // The links below write "Currentpage"; ASP.NET query-string lookup ignores case, so it is
        // read here. A missing or zero value becomes page 1.
        int iPage = DataConverter.CLng(Request.QueryString["CurrentPage"]);

        CurrentPage = iPage;
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        System.Data.DataTable dtSourceTable = dd;
        System.Web.UI.WebControls.PagedDataSource objPage = new System.Web.UI.WebControls.PagedDataSource();

        objPage.DataSource = dtSourceTable.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = pagesize;
        // Clamps to the last page. For example, 7 rows at page size 3 give 3 pages, so a request
        // for page 5 shows page 3.
        if (CurrentPage > objPage.PageCount)
        {
            CurrentPage = objPage.PageCount;
        }

        objPage.CurrentPageIndex = CurrentPage - 1;

        int RecordCount = dtSourceTable.DefaultView.Count;
        int PageCount = objPage.PageCount;
        int CPage = objPage.CurrentPageIndex;
        // Previous and next numbers are not clamped here; 0, or a number past the end, is
        // corrected by the checks above on the next request.
        int PPage = CurrentPage - 1;
        int NPage = CurrentPage + 1;
        int LPage = PageCount;
        string strHTML = "";

        strHTML = " <a href=\"?type=1&amp;nodeid=" + urlNodeid + strspID + "\">最新</a> | "
                + "<a href=\"?type=2&amp;nodeid=" + urlNodeid + strspID + "\">推荐</a> | "
                + "<a href=\"?type=3&amp;nodeid=" + urlNodeid + strspID + "\">精品</a> | "
                + "<a href=\"?type=4&amp;nodeid=" + urlNodeid + strspID + "\">置顶</a><br/>";
        // objPage.Count is the number of rows on the current page. In the 7-row example, page 3
        // has one row, read from table index 0 + 3 * 2 = 6.
        for (int i = 0; i < objPage.Count; i++)
        {
            strHTML = strHTML + "<a href=\"WapContent.aspx?aid=" + dd.Rows[i + objPage.PageSize * objPage.CurrentPageIndex]["A_ID"].ToString() + strspID + "\">" + EvreTix.Common.BaseClass.CutText(dd.Rows[i + objPage.CurrentPageIndex * objPage.PageSize]["title"].ToString(), 35, "...") + "</a><br/>";
        }

        strHTML = strHTML + "共" + RecordCount + "条信息 每页" + objPage.PageSize.ToString() + "条 第" + CurrentPage.ToString() + "页<br/>";
        strHTML = strHTML + "<a href=\"?Currentpage=0" + "&amp;nodeid=" + urlNodeid + "&amp;type=" + type + strspID + "\">第一页</a>  ";
        strHTML = strHTML + "<a href=\"?Currentpage=" + PPage.ToString() + "&amp;nodeid=" + urlNodeid + "&amp;type=" + type + strspID + "\">上一页</a>  <br/>";
        strHTML = strHTML + "<a href=\"?Currentpage=" + NPage.ToString() + "&amp;nodeid=" + urlNodeid + "&amp;type=" + type + strspID + "\">下一页</a> ";
        strHTML = strHTML + "<a href=\"?Currentpage=" + LPage.ToString() + "&amp;nodeid=" + urlNodeid + "&amp;type=" + type + strspID + "\">尾页</a> ";
        // The box starts at the one-based current page; the go element below submits it as
        // Currentpage by GET, together with nodeid, type and spID.
        strHTML = strHTML + "<input type=\"text\" name=\"m_p\" size=\"2\" value=\"" + CurrentPage + "\"/>";
        strHTML = strHTML + "<anchor>GO";
        strHTML = strHTML + "<go href=\"WapColumnList.aspx\" method=\"get\">";
        strHTML = strHTML + "<postfield name=\"Currentpage\" value=\"$(m_p)\"/>";
        strHTML = strHTML + "<postfield name=\"nodeid\" value=\"" + HttpUtility.HtmlEncode(nodeid) + "\"/>";
        strHTML = strHTML + "<postfield name=\"type\" value=\"" + type + "\"/>";
        if (spID != "-1")
        {
            strHTML = strHTML + "<postfield name=\"spID\" value=\"" + HttpUtility.HtmlEncode(spID) + "\"/>";
        }
        strHTML = strHTML + "</go></anchor><br/>";

        return strHTML;
    }
}

/*
 * Renders the WAP home card from the layout of node "0". DTable splits the rows returned by
 * GetMain into three groups, and OutStr writes them in order 1, 2, 3, with the optional spID
 * passed on for the generated links. When the node has no rows, the card shows the current time
 * and a site-under-construction notice instead.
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

public partial class Wap_index : System.Web.UI.Page
{
    EvreTix.BLL.B_WapOrder wll = new EvreTix.BLL.B_WapOrder();
    EvreTix.BLL.B_CreateWapHtml bc = new EvreTix.BLL.B_CreateWapHtml();
    private EvreTix.BLL.B_WapNode bw = new EvreTix.BLL.B_WapNode();

    protected void Page_Load(object sender, EventArgs e)
    {
        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<wml>");
        Response.Write("<head>");
        Response.Write("<meta http-equiv=\"Cache-Control\" content=\"max-age=0\"/>");
        Response.Write("<meta http-equiv=\"Cache-Control\" content=\"no-cache\"/>");
        Response.Write("</head>");
        Response.Write("<card id=\"main\" title=\"" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "\">");
        Response.Write("<p align=\"left\">");

        // "-1" marks an absent spID and is forwarded unchanged to each OutStr call.
        string spID = String.IsNullOrEmpty(Request.QueryString["spID"]) ? "-1" : Request.QueryString["spID"].ToString();
        DataTable dt = wll.GetMain("0", -1);

        if (dt.Rows.Count > 0)
        {
            DataTable dh = bw.DTable(dt, 1);
            DataTable df = bw.DTable(dt, 2);
            DataTable dd = bw.DTable(dt, 3);

            Response.Write(bc.OutStr(dh, spID));
            Response.Write(bc.OutStr(df, spID));
            Response.Write(bc.OutStr(dd, spID));
        }
        else
        {
            // Server local time, formatted by the current culture.
            Response.Write(DateTime.Now.ToString());
            Response.Write("<br/>");
            Response.Write("网站建设中...");
            Response.Write("<br/>");
        }
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
}

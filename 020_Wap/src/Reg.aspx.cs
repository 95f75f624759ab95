/*
 * Renders an empty WML card titled with the site name. Page_Load requires an aid query parameter
 * and reports an error through function.WriteErrMsg when it is missing. It then writes the WML
 * prolog and a card whose paragraph has no content.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class Wap_WapReg : System.Web.UI.Page
{
    EvreTix.BLL.B_WapOrder wll = new EvreTix.BLL.B_WapOrder();
    EvreTix.BLL.B_CreateWapHtml bc = new EvreTix.BLL.B_CreateWapHtml();
    private EvreTix.BLL.B_WapNode bw = new EvreTix.BLL.B_WapNode();
    private EvreTix.BLL.B_WapArticle ba = new EvreTix.BLL.B_WapArticle();

    protected void Page_Load(object sender, EventArgs e)
    {
        // An absent aid becomes -1, which is the only value the check below rejects.
        int id = String.IsNullOrEmpty(Request.QueryString["aid"]) ? -1 : DataConverter.CLng(Request.QueryString["aid"]);
        if (id == -1)
            function.WriteErrMsg("非法操作");

        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id=\"main\" title=\"" + EvreTix.Components.SiteConfig.SiteInfo.SiteName + "\">");
        Response.Write("<p align=\"left\">");

        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
}

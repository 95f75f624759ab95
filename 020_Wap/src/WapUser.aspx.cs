/*
 * Handles the login form posted from the WAP login page. It reads logname and logpass from the
 * form, using "-1" when a field is empty, and MD5-hashes the password. It looks the pair up with
 * WapLogUser and writes a WML card. The card holds either a failure message or the account summary
 * with a home link that carries spID as "name_hash".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

public partial class Wap_WapUser : System.Web.UI.Page
{
    private B_WapOrder wll = new B_WapOrder();
    private B_CreateWapHtml bc = new B_CreateWapHtml();
    private B_WapNode bw = new B_WapNode();
    private B_WapArticle ba = new B_WapArticle();
    private B_User bll = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        string logname = string.IsNullOrEmpty(Request.Form["logname"]) ? "-1" : Request.Form["logname"].ToString().Trim();
        string logpass = string.IsNullOrEmpty(Request.Form["logpass"]) ? "-1" : Request.Form["logpass"].ToString().Trim();
        // The hash, not the typed password, is passed to WapLogUser and placed in spID. Content
        // pages split spID on '_' and make the same WapLogUser call with the same two values.
        logpass = StringHelper.MD5(logpass);
        M_UserInfo mu = bll.WapLogUser(logname, logpass);
        // logpass is reused to hold the spID token from here on.
        logpass = logname + "_" + logpass;
        string user = "";
        Response.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
        Response.Write("<!DOCTYPE wml PUBLIC \"-//OPENWAVE.COM//DTD WML 1.3//EN\" \"http://www.openwave.com/dtd/wml13.dtd\">");
        Response.Write("<wml>");
        Response.Write("<card id=\"main\" title=\"" + SiteConfig.SiteInfo.SiteName + "\">");
        Response.Write("<p align=\"left\">");
        if (mu.IsNull)
        {
            // The submitted name is HTML-encoded before being echoed back into the card.
            Response.Write("抱歉," + HttpUtility.HtmlEncode(logname) + " 用户名或密码不对.或您不是本站注册用户"+"<br/><br/>");
            Response.Write("<a href=\"Waplogin.aspx\">返回上级</a>");
        }
        else
        {
            user += "<br/>";
            user += "欢迎您:" + mu.UserName;
            user += "<br/>我的ID:<b>" + mu.UserID + "</b>";
            user += "<br/>我的金币:" + mu.UserPoint + "积分:" + mu.UserExp;
            user += "<br/>-=-=-=-=-";
            user += "<br/><a href=\"#\">个人资料</a> ";
            user += "<a href=\"#\">修改资料</a>";
            user += "<br/>";
            // The token is URL-encoded because the hash and name go into a query string.
            user += "<a href=\"index.aspx?spID=" + Server.UrlEncode(logpass) + "\">>>返回网站首页</a><br/>"; ;
            Response.Write(user);
        }
        Response.Write("</p>");
        Response.Write("</card>");
        Response.Write("</wml>");
    }
}

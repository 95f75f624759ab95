/*
 * Requires a logged-in user before doing anything else. When a ShopID query value is present, it
 * stores the value in a hidden field and binds the repeater to every scene record. Button1_Click
 * later reads the hidden field to send the enclosing frame to ShowForm.aspx for that shop.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class _3D_ShowBg : System.Web.UI.Page
{
    B_Dscene bds = new B_Dscene();
    B_User bus = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check comes first, so no scene data is bound for a visitor who fails it.
        bus.CheckIsLogin();
        if(Request.QueryString["ShopID"]!=null)
        {
            // Button1_Click reads the shop id from this hidden field, not from the query string.
            HiddenShopid.Value=Request.QueryString["ShopID"].ToString();
            Repeater1.DataSource = bds.Select_All();
            Repeater1.DataBind();
        }
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        ImageButton ib = (ImageButton)sender;
        DataListItem li = (DataListItem)ib.NamingContainer;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The id is URL-encoded for the query string, then JavaScript-string-encoded so it fits
        // inside the single-quoted script literal. Using parent.location redirects the frame that
        // contains this page.
        Response.Write("<script>alert('操作成功');parent.location.href='ShowForm.aspx?ShopID=" + HttpUtility.JavaScriptStringEncode(HttpUtility.UrlEncode(HiddenShopid.Value)) + "';</script>");
    }
}

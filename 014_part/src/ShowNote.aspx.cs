/*
 * Shows, in a paged grid with the newest first, the chat notes addressed to a shop's owner
 * together with notes added by the logged-in user. Page_Load resolves the shop in the query string
 * to its owner's user ID, which Bind and paging reuse.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Web.SessionState;
using EvreTix.DAL;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class _3D_ShowNote : System.Web.UI.Page, IRequiresSessionState
{
    B_DChat bd = new B_DChat();
    B_Duser bdu = new B_Duser();//人员变量
    B_User bu = new B_User();
    string userid = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["ShopID"] != null)
        { 
            string ShopID=Request.QueryString["ShopID"].ToString();
            DataTable dt = bdu.Select_Where(" DuShow=" + DataConverter.CLng(ShopID), " * ", "");
            if (dt.Rows.Count > 0)
            {
                M_Duser md = bdu.ConvertMD(dt);
                // Only when the converted row's DuShow text matches the requested shop is the
                // owner ID taken and the grid bound.
                if (ShopID == md.DuShow.ToString())
                {
                    userid = md.Duid.ToString();
                    Bind();
                }
            }
        }
    }
    private void Bind()//绑定类
    {
        // AND binds tighter than OR, so notes added under the logged-in user's name match whatever
        // their ChatType or recipient. Quotes in the name are doubled for the SQL literal.
        DataTable dt = bd.Select_Where(" (ChatType=0  or ChatType=2) and Ctouid="+userid+" or  Cadduser='"+ (bu.GetLogin().UserName ?? "").Replace("'", "''")+"'", " * ", " Caddtime desc ");
        GridView1.DataSource = dt;
        GridView1.DataBind();
    }
    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        GridView1.PageIndex = e.NewPageIndex;
        // The grid is rebound from a fresh query so the new page index applies to current data.
        Bind();
    }

    protected string getusername(string str)
    {
        // Converts the stored user ID text to a number and returns that user's name.
        return bu.GetUserByUserID(DataConverter.CLng(str)).UserName;
    }

}

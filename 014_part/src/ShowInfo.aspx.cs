/*
 * Shows the company name and latest notice from the first user record with Dutype 1 whose DuShow
 * matches the ShopID query value; Button1 closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;
using System.Data;


public partial class _3D_ShowInfo : System.Web.UI.Page
{
    protected B_Duser bdu = new B_Duser();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["ShopID"] != null)
        {
            string shopid = Request.QueryString["ShopID"].ToString();

            // ShopID is converted to a number before it goes into the filter; if nothing matches,
            // the labels keep their markup text.
            DataTable dt = bdu.Select_Where(" Dutype=1 and DuShow=" + DataConverter.CLng(shopid), " * ", "");
            if (dt.Rows.Count > 0)
            {
                Label2.Text = dt.Rows[0]["Dcorp"].ToString();
                Label1.Text = dt.Rows[0]["DNewInfo"].ToString();

            }
        }
    }



    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.close();</script>");
    }
}

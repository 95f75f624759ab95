/*
 * Add-or-edit page for a template that sets only its headings, using the same style type text as
 * the style type page. The query values are copied to ViewState and the login check runs only on
 * the first request. Postbacks just read type from the query string.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_AddTemplate : System.Web.UI.Page
{
    private B_Admin ba = new B_Admin();
    string type = "";
    int ID;

    protected void Page_Load(object sender, EventArgs e)
    {
        type = Request.QueryString["type"];

        if (!IsPostBack)
        {
            //判断传来的参数是“add/edit”  ID
            if (Request.QueryString["type"] != null)
            {
                ViewState["type"] = Request.QueryString["type"];
            }
            if (Request.QueryString["ID"] != null)
            {
                ViewState["ID"] = Request.QueryString["ID"];
            }
            ba.CheckIsLogin(); //检查当前用户是否已经登陆
            //把type的参数从VisStage提取出来，到变量type中
            if (!IsPostBack)
            {
                type = ViewState["type"].ToString();
                if (type == "add")
                {
                    lbldaohang.Text = "添加风格类型";
                    lblhead.Text = "添加风格类型";
                }
                else if (type == "edit")
                {
                    lbldaohang.Text = "修改风格类型";
                    lblhead.Text = "修改风格类型";
                    // A missing ID converts to 0, and a non-numeric one throws.
                    ID = Convert.ToInt32(ViewState["ID"]);
                }
            }

        }
    }

    public void Bind(int ID)
    {
        
    }

   

}

/*
 * On a first, non-postback load, this page copies the type and ID query values into ViewState and
 * checks the admin login through B_Admin. It then sets the navigation and heading labels to an add
 * or an edit title. In edit mode it also parses ID into the field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_AddTemplateGroup : System.Web.UI.Page
{

    B_Admin ba = new B_Admin();
    string type = "";
    int ID;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.QueryString["type"] != null)
            {
                // The type and ID fields start empty on every request because each request gets a
                // new page instance, so the query values are kept in ViewState instead.
                this.ViewState["type"] = Request.QueryString["type"];
            }
            if (Request.QueryString["ID"] != null)
            {
                this.ViewState["ID"] = Request.QueryString["ID"];
            }
            ba.CheckIsLogin();

            if (!IsPostBack)
            {
                type = this.ViewState["type"].ToString();

                if (type == "add")
                {
                    lbldaohang.Text = "添加风格类型";
                    lblhead.Text = "添加风格类型";

                }
                else if (type == "edit")
                {
                    lbldaohang.Text = "修改风格类型";
                    lblhead.Text = "修改风格类型";
                    // Convert.ToInt32 throws a FormatException on non-numeric ID text; the parsed
                    // value lasts only for this request.
                    ID = Convert.ToInt32(this.ViewState["ID"]);
                }
            }
        }


    }

}

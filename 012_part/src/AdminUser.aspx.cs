/*
 * Lists forum users in a grid for a logged-in administrator and dispatches each row command. View
 * and edit pass the row's UserID to UserEdit.aspx with type sel or edit, while delete is carried
 * out here through B_BBS_Users. Page_Load checks the login before anything else and fills the grid
 * only on the first request, not on postbacks such as these commands.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_BBS_AdminUser : System.Web.UI.Page
{
    M_BBS_Users user = new M_BBS_Users();
    B_BBS_Users buser = new B_BBS_Users();
    B_Admin admin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            dataBind();
        }
    }
    private void dataBind()
    {
        DataTable dt = buser.Select_All();
        Egv.DataSource = dt;
        Egv.DataBind();
    }
    protected void Egv_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // CommandArgument must hold a numeric UserID for every command, because it is converted
        // before the command name is checked.
        int UserID = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName.ToString() == "ModifyAdmin")
        {
            Response.Redirect("UserEdit.aspx?type=edit&UserID="+UserID);
        }
        if (e.CommandName.ToString() == "DeleteAdmin")
        {
            bool flag = buser.DeleteByGroupID(UserID);
            if (flag)
            {
                this.Page.RegisterStartupScript("a", "<script>alert('删除成功！');</script>");
                Response.Redirect("AdminUser.aspx");
            }
            else
            {
                this.Page.RegisterStartupScript("a", "<script>alert('删除失败！');</script>");
                Response.Redirect("AdminUser.aspx");
            }
        }
        if (e.CommandName.ToString() == "SelAdmin")
        {
            Response.Redirect("UserEdit.aspx?type=sel&UserID=" + UserID);
        }
    }

}

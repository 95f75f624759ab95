/*
 * Lists every role from B_BBS_Roles.Select_All in Repeater1 and adds new roles from TextBox1. Row
 * buttons pass a role id as their command argument and redirect to ViewRol.aspx or AdminUser.aspx
 * with it. After an insert the page redirects to itself, so the fresh GET rebinds the list.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.Sql;
using EvreTix.Model;
using EvreTix.BLL;
public partial class manage_BBS_AllRoles : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the repeater items in view state, so ItemCommand
        // still fires on postback.
        if (!IsPostBack) 
        { 
            dataBind();
        } 
    }
    private M_BBS_Roles role = new M_BBS_Roles();
    private B_BBS_Roles roles = new B_BBS_Roles();
    private void dataBind() 
    {
        DataTable dt = roles.Select_All(); 
        Repeater1.DataSource = dt;
        Repeater1.DataBind();
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // A non-numeric argument makes Convert.ToInt32 throw before any command name is matched.
        int RoleID = Convert.ToInt32(e.CommandArgument.ToString());
        if (e.CommandName.ToString() == "Edit")
        {
            Response.Redirect("ViewRol.aspx?RoleID=" + RoleID);
        }
        else if (e.CommandName.ToString() == "Del")
        {
            Response.Redirect("AdminUser.aspx?RoleID=" + RoleID);
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        role.Name = TextBox1.Text.ToString();
        int id = roles.GetInsert(role);
        if (id > 0)
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('添加成功！');</script>");
            Response.Redirect("AllRoles.aspx");
        }
        else
        {
            this.Page.RegisterStartupScript("aa", "<script>alert('添加失败！');</script>");
            Response.Redirect("AllRoles.aspx");
        }
    }
}

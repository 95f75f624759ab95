/*
 * Admin page code-behind for adding or editing a guild user record, chosen by the type query
 * value. Page_Load copies type and ID from the query string into ViewState and checks login. On
 * first load it sets the add headings or, in edit mode, loads the record through Bind.
 * btnSave_Click reads the mode back from ViewState, so the page must first be opened with a type
 * in the query string.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;

public partial class manage_Guild_AddGHUser : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_GHUser ghUser = new B_Game_GHUser();
    string type = "";
    int ID;
    protected void Page_Load(object sender, EventArgs e)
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
        admin.CheckIsLogin(); //检查当前用户是否已经登陆
        if (!IsPostBack)
        {
            type = ViewState["type"].ToString();
            if (type == "add")
            {
                lblID.Visible = false;
                lblID2.Visible = false;

                dahang.Text = "添加公会用户";
                lblhead.Text = "添加公会用户";
            }
            else if (type == "edit")
            {
                // An ID of 0 skips the lookup, so the heading and ID labels keep their markup
                // values.
                ID = Convert.ToInt32(ViewState["ID"]);
                if (ID != 0)
                {
                    Bind(ID);
                }
            }
        }
    }


    /// <summary>
    /// 绑定数据
    /// </summary>
    private void Bind(int ID)
    {
        // The ID labels and edit heading are shown only when the lookup returns a record.
        M_Game_GHUser model = ghUser.GetGhUserByID(ID);
        if (model != null)
        {
            lblID.Text = model.ID.ToString();
            lblID.Visible = true;
            lblID2.Visible = true;
            dahang.Text = "修改公会用户";
            lblhead.Text = "修改公会用户";
        }
    }




    protected void btnSave_Click(object sender, EventArgs e)
    {
        type = ViewState["type"].ToString();
        if (type == "add")
        {
            // Add mode stores a record with zeroed numbers, an empty Medal, UID and GID 0, and the
            // current time as both AddTime and ExitTime; the page stays where it is after saving.
            M_Game_GHUser model = new M_Game_GHUser();
            model.AddTime = System.DateTime.Now;
            model.Aurum = 0;
            model.Dedicative = 0;
            model.ExitTime = System.DateTime.Now;
            model.Experiential =0;
            model.GID = 0;
            model.Grade = 0;
            model.Job =0;
            model.Medal = "";
            model.Money =0;
            model.UID = 0;
            ghUser.AddGameGHUser(model);
        }
        else if (type == "edit")
        {
        }
        else
        {
            // Any mode other than add or edit returns to the guild user list.
            Response.Redirect("GHUserManage.aspx");
        }
    }
    protected void btnCancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("GHUserManage.aspx");
    }
}

/*
 * Edits one guild office, identified by the id query-string value, behind the admin login check.
 * On the first request the form is filled from the stored office, with the user and guild ids
 * shown as names. The edit handler reloads the same office and writes back only class, level and
 * permissions.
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

public partial class manage_Guild_EditOffice : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Office Gameoffice=new B_Game_Office();
    B_User user= new B_User();
    B_Game_Gh gh=new B_Game_Gh();

    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                int Oid=DataConverter.CLng(Request.QueryString["id"]);
                M_Game_Office g=Gameoffice.GetGameOfficeByOid(Oid);
                txtOClass.Text = g.OClass.ToString();
                txtOlevel.Text=g.Olevel.ToString();
                // The user and guild text boxes show names for display only; btnEdit_Click never
                // reads them back.
                txtOUserID.Text = user.GetUserByUserID(g.OUserID).UserName;
                txtPermissions.Text = g.Permissions;
                txtGName.Text = gh.GetGameGhById(g.Gid).Gname;
            }
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {



        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            int Oid = DataConverter.CLng(Request.QueryString["id"]);
            // The stored record is reloaded so OUserID and Gid keep their saved values. Without an
            // id, nothing is saved and no redirect happens.
            M_Game_Office g = Gameoffice.GetGameOfficeByOid(Oid);

            M_Game_Office model = new M_Game_Office();
            model.Oid = Oid;
            model.OClass = DataConverter.CLng(txtOClass.Text);
            model.Olevel = DataConverter.CLng(txtOlevel.Text);
            model.OUserID = g.OUserID;
            model.Permissions = txtPermissions.Text;
            model.Gid = g.Gid;
            Gameoffice.UpdateGameOffice(model);
            Response.Redirect("OfficeManage.aspx");
        }
    }
}

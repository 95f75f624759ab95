/*
 * Admin page that creates a game class from the typed name and the selected group, saves it
 * through the business layer, then returns to the class management list.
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

public partial class manage_Guild_AddGameClass : System.Web.UI.Page
{
    B_Game_Class bame = new B_Game_Class();
    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        M_Game_Class model = new M_Game_Class();
        model.GClassName = txtGClassName.Text;
        // The group dropdown's selected value is converted to a number and stored as the class's
        // group id.
        model.G_GroupID = EvreTix.Common.DataConverter.CLng(txtGroupID.SelectedValue);
        bame.AddGameClass(model);
        Response.Redirect("GameClassManage.aspx");
    }
}

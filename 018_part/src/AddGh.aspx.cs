/*
 * Creates a new guild record from an admin form. Page_Load only runs the admin login check. The
 * save handler copies each text box into an M_Game_Gh, converts the numeric fields with
 * DataConverter, stores the record through B_Game_Gh and redirects to GHManage.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Guild_AddGh : System.Web.UI.Page
{
    B_Game_Gh bgamegh = new B_Game_Gh();

    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();

    }
    protected void btnSave_Click(object sender, EventArgs e)
    {

        M_Game_Gh model = new M_Game_Gh();
        model.bloc = txtBloc.Text;
        model.CreateTime = System.DateTime.Now;
        model.Devote =DataConverter.CLng( txtDevote.Text);
        model.FamilyName = txtFamilyName.Text;
        model.GameClass =DataConverter.CLng( txtGameClass.Text);
        model.Gbanner = txtGbanner.Text;
        // New records start with GCheck set to 0 and CreateTime taken from the server's local
        // clock, whatever the form holds.
        model.GCheck = 0;
        model.GCreateUserID =DataConverter.CLng( txtGCreateUserID.Text);
        model.Glevel =DataConverter.CLng( txtGlevel.Text);
        model.GLogo = txtGLogo.Text;
        model.Gmail = txtGmail.Text;
        model.Gmoney =DataConverter.CDecimal( txtGmoney.Text);
        model.Gname = txtGname.Text;
        model.RegUserNum =DataConverter.CLng( txtRegUserNum.Text);
        model.Skins =DataConverter.CLng( txtSkins.Text);
        model.Template =DataConverter.CLng( PubTemplate.Text);
        model.Visualize = txtVisualize.Text;

        bgamegh.AddGameGh(model);
        Response.Redirect("GHManage.aspx");
    }
}

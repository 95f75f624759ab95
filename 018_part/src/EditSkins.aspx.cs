/*
 * Admin form for one skin record identified by the id query value. On the first load, after the
 * login check, it fills the name, class name and count text boxes from the stored record,
 * resolving GroupID to a class name through B_Game_Class. btnEdit_Click reads the same id and
 * copies the edited text into a new M_Game_Skins model.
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

public partial class manage_Guild_EditSkins : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Skins GameSkin = new B_Game_Skins();
    B_Game_Class gameClass = new B_Game_Class();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            admin.CheckIsLogin();
            // Without an id query value, the text boxes stay empty.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                int id = DataConverter.CLng(Request.QueryString["id"]);
                M_Game_Skins GameSkinmmmm = GameSkin.GetGameSkin(id);
                txtSname.Text = GameSkinmmmm.SName;
                txtType.Text = gameClass.GameClassById(GameSkinmmmm.GroupID).GClassName;
                txtCount.Text = GameSkinmmmm.SCount;
            }
        }
    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            M_Game_Skins GameSkinModel = GameSkin.GetGameSkin(id);
            M_Game_Skins GameSkinSaveModel = new M_Game_Skins();
            GameSkinSaveModel.SName = txtSname.Text;
            GameSkinSaveModel.Sid = GameSkinModel.Sid;
            GameSkinSaveModel.SCount = txtCount.Text;
            GameSkinSaveModel.Sid = id;
        }

    }
}

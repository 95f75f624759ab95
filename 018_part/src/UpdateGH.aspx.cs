/*
 * Edit page for one guild record, keyed by the id query value. On first load, Page_Load reads the
 * record and fills one text box per field. btnUpdate_Click rebuilds a full model from those boxes,
 * writes it back and returns to GHManage.aspx. The audit status GCheck has no text box, so it
 * travels between the two requests in ViewState and is saved unchanged.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_UpdateGH : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Gh BGamegh = new B_Game_Gh();

    //记录审核状态
    int check;
    protected void Page_Load(object sender, EventArgs e)
    {
        //验证是否登陆
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            // Without an id the boxes stay empty, and the update button also does nothing.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                //获取封装数据
                int id = DataConverter.CLng(Request.QueryString["id"]);
                M_Game_Gh model = BGamegh.GetGameGhById(id);
                txtBloc.Text = model.bloc;
                txtDevote.Text = model.Devote.ToString();
                txtFamilyName.Text = model.FamilyName;
                txtGameClass.Text = model.GameClass.ToString();
                txtGbanner.Text = model.Gbanner;
                check = model.GCheck;
                ViewState["GCheck"] = check;
                txtGCreateUserID.Text = model.GCreateUserID.ToString();
                txtGlevel.Text = model.Glevel.ToString();
                txtGLogo.Text = model.GLogo;
                txtGmail.Text = model.Gmail;
                txtGmoney.Text = model.Gmoney.ToString();
                txtGname.Text = model.Gname;
                txtRegUserNum.Text = model.RegUserNum.ToString();
                txtSkins.Text = model.Skins.ToString();
                PubTemplate.Text = model.Template.ToString();
                txtVisualize.Text = model.Visualize;
            }
        }
    }
    protected void btnUpdate_Click(object sender, EventArgs e)
    {
        // The id is read from the query string again, which stays on the URL when the form posts
        // back to the same page.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            check = DataConverter.CLng(ViewState["GCheck"]);
            // Every field is taken from the boxes, so whatever text a box holds replaces the
            // stored value after conversion.
            M_Game_Gh model = new M_Game_Gh();
            model.Gid = id;
            model.bloc = txtBloc.Text;
            model.Devote = DataConverter.CLng(txtDevote.Text);
            model.FamilyName = txtFamilyName.Text;
            model.GameClass =DataConverter.CLng(txtGameClass.Text);
            model.Gbanner = txtGbanner.Text;
            model.GCheck = check;
            model.GCreateUserID = DataConverter.CLng(txtGCreateUserID.Text);
            model.Glevel = DataConverter.CLng(txtGlevel.Text);
            model.GLogo = txtGLogo.Text;
            model.Gmail = txtGmail.Text;
            model.Gmoney = DataConverter.CDecimal(txtGmoney.Text);
            model.Gname = txtGname.Text;
            model.RegUserNum = DataConverter.CLng(txtRegUserNum.Text);
            model.Skins = DataConverter.CLng(txtSkins.Text);
            model.Template = DataConverter.CLng(PubTemplate.Text);
            model.Visualize = txtVisualize.Text;
            BGamegh.UpdateGameGh(model);
            Response.Redirect("GHManage.aspx");
        }
    }
}

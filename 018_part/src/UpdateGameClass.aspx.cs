/*
 * Edits a game class identified by the id query value. On the first request Page_Load fills the
 * name and group boxes from the stored record. On Save a new model with the same id is built from
 * the boxes and passed to UpdateGameClass, then the browser goes to the class list.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_UpdateGameClass : System.Web.UI.Page
{
    #region 声明部分

    B_Admin admin = new B_Admin();
    B_Game_Class bgameClass = new B_Game_Class();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            // Without an id in the query string the boxes stay empty.
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                int id = DataConverter.CLng(Request.QueryString["id"]);
                EvreTix.Model.M_Game_Class classInfo = bgameClass.GameClassById(id);
                txtGClassName.Text = classInfo.GClassName;
                txtGroupID.Text = classInfo.G_GroupID.ToString();
            }
        }
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        // The postback keeps the page URL, so the id query value is still there. Without it, Save
        // does nothing.
        if (!string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            EvreTix.Model.M_Game_Class classInfo = new EvreTix.Model.M_Game_Class();
            classInfo.GCID = id;
            classInfo.GClassName = txtGClassName.Text;
            // The group box text is converted to a number before saving.
            classInfo.G_GroupID = DataConverter.CLng(txtGroupID.Text);
            bgameClass.UpdateGameClass(classInfo);
            Response.Redirect("GameClassManage.aspx");
        }
    }
}

/*
 * Saves a new office record built from the form's text boxes after an admin login check, then
 * sends the browser back to the office list page.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class manage_Guild_AddOffice : System.Web.UI.Page
{
    #region 声明部分

    B_Admin admin = new B_Admin();
    B_Game_Office boffice = new B_Game_Office();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
    }
    protected void btnSave_Click(object sender, EventArgs e)
    {
        M_Game_Office office = new M_Game_Office();
        // The creation time comes from the server clock when Save is clicked, not from the form.
        office.CreateTime = DateTime.Now;
        office.Gid = DataConverter.CLng(txtGid.Text);
        office.OClass = DataConverter.CLng(txtOClass.Text);
        office.Olevel = DataConverter.CLng(txtOlevel.Text);
        office.OUserID = DataConverter.CLng(txtOUserID.Text);
        office.Permissions = txtPermissions.Text;
        boffice.AddGameOffice(office);
        Response.Redirect("OfficeManage.aspx");
    }
}

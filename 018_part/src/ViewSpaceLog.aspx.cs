/*
 * Shows one space log entry, chosen by the id query value, after a login check. Fields are filled
 * only on first load and only when an id is given.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_ViewSpaceLog : System.Web.UI.Page
{
    #region 声明部分

    B_Admin admin = new B_Admin();
    B_Game_SpaceLog log = new B_Game_SpaceLog();
    B_User user = new B_User();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                int id = DataConverter.CLng(Request.QueryString["id"]);
                EvreTix.Model.M_Game_SpaceLog spacelog = log.GetGameSpaceLogById(id);
                LitLid.Text = spacelog.Lid.ToString();
                LitLcontent.Text = spacelog.Lcontent;
                LitLogType.Text = spacelog.LogType.ToString();
                LitLTitle.Text = spacelog.LTitle;
                // The user name is not stored in the log record, so it comes from a second lookup
                // by the entry's UserID.
                LitUserName.Text = user.GetUserByUserID(spacelog.UserID).UserName;
            }
        }
    }
}

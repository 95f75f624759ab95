/*
 * Lists every game log entry in a repeater and deletes one on a Del command. The login check runs
 * on every request; the list is bound only on the first load.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_Caller : System.Web.UI.Page
{
    #region 声明部分

    B_Game_Log log = new B_Game_Log();
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        new B_Admin().CheckIsLogin();
        if (!IsPostBack)
        {
            GetCeller();
        }
    }

    protected void Repeater1_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
    {
        // The argument is parsed before the command name is checked, so it is converted for any
        // command.
        int id = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {
            log.DelLog(id);
        }
    }

    private void GetCeller()
    {
        Repeater1.DataSource = log.GetGameLogAll();
        Repeater1.DataBind();
    }
}

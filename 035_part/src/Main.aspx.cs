/*
 * Main admin frame page. On load it shows the logged-in administrator's name and fills the Version
 * label from the Versoin property.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;

public partial class ManageSite_Main : System.Web.UI.Page
{
    EvreTix.BLL.B_Admin ba = new EvreTix.BLL.B_Admin();

    protected void Page_Load(object sender, EventArgs e)
    {
        ltlUserName.Text = ba.GetAdminLogin().AdminName;
        StringHelper.Base64StringEncode("(当前版本号:v4.1，数据库引擎：Microsoft SQL Server 2000及更高版本)");
        Version.Text = Versoin;
    }
    /// <summary>
    /// The stored Base64 constant is decoded again on each read, and the result is not cached.
    /// </summary>
    public string Versoin
    {
        get
        {
            string code = "KOW9k+WJjeeJiOacrOWPtzp2NC4x77yM5pWw5o2u5bqT5byV5pOO77yaTWljcm9zb2Z0IFNRTCBTZXJ2ZXIgMjAwMOWPiuabtOmrmOeJiOacrCk=";
            return StringHelper.Base64StringDecode(code);
        }
    }
}

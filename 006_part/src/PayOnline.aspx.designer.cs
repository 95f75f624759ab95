public partial class User_Game_PayOnline
{
    protected global::System.Web.UI.WebControls.Label LblHiddenValue;
    protected global::System.Web.UI.WebControls.Label gameName;
    protected global::System.Web.UI.WebControls.Label areaName;
    protected global::System.Web.UI.WebControls.Label GameNum;
    protected global::System.Web.UI.WebControls.Label LblPayPlatform;
    protected global::System.Web.UI.WebControls.Label LblOid;
    protected global::System.Web.UI.WebControls.Label LblPayMoney;
}

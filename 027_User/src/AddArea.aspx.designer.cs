public partial class playgame_AddArea
{
    protected global::System.Web.UI.WebControls.TextBox areaName;
    protected global::System.Web.UI.WebControls.TextBox serverIP;
    protected global::System.Web.UI.WebControls.TextBox commPwd;
    protected global::System.Web.UI.WebControls.TextBox exchangeScale;
    protected global::System.Web.UI.WebControls.TextBox coinName;
    protected global::System.Web.UI.WebControls.TextBox payOnline;
    protected global::System.Web.UI.WebControls.TextBox payMove;
    protected global::System.Web.UI.WebControls.TextBox shengda;
    protected global::System.Web.UI.WebControls.TextBox zhengtu;
    protected global::System.Web.UI.WebControls.TextBox junwang;
    protected global::System.Web.UI.WebControls.TextBox tencent;
    protected global::System.Web.UI.WebControls.TextBox jiuyou;
    protected global::System.Web.UI.WebControls.TextBox wanmei;
    protected global::System.Web.UI.WebControls.TextBox sohu;
    protected global::System.Web.UI.WebControls.TextBox moshou;
    protected global::System.Web.UI.WebControls.TextBox zfk;
    protected global::System.Web.UI.WebControls.TextBox wyqk;
    protected global::System.Web.UI.WebControls.TextBox rxk;
    protected global::System.Web.UI.WebControls.TextBox ltk;
    protected global::System.Web.UI.WebControls.TextBox qgsk;
    protected global::System.Web.UI.WebControls.TextBox wyk;
    protected global::System.Web.UI.WebControls.TextBox y;
    protected global::System.Web.UI.WebControls.TextBox YPCARD;
    protected global::System.Web.UI.WebControls.TextBox sqlTxt;
    protected global::System.Web.UI.WebControls.TextBox Condition;
    protected global::System.Web.UI.WebControls.HiddenField HiddengID;
    protected global::System.Web.UI.WebControls.DropDownList commPort;
    protected global::System.Web.UI.WebControls.DropDownList PointMax;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.Button submit;
    protected global::System.Web.UI.WebControls.Button reset;
}

/*
 * Lets a logged-in user add a game area record for the game whose ID arrives in the ID query
 * value. Page_Load checks the login and keeps the user's ID for this request. On first load it
 * also stores the game ID in a hidden field, so the ID is still there on postbacks. submit_Click
 * copies the form into an M_Game_Area, builds a reward XML string from the per-channel text boxes,
 * saves it through B_Game_Area.addGArea and redirects to the area list for the same game.
 * reset_Click blanks the text inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;
using System.Text;

public partial class playgame_AddArea : System.Web.UI.Page
{
    /// <summary>
    /// The business and model objects are created with each page instance, so every request gets
    /// fresh ones; m_Game_Area is filled only in submit_Click.
    /// </summary>
    B_Game_Area b_Game_Area = new B_Game_Area();
    M_Game_Area m_Game_Area = new M_Game_Area();
    B_Game b_Game = new B_Game();
    M_Game m_Game = new M_Game();
    B_User buser = new B_User();
    public string gameName;
    /// <summary>
    /// Set on every request in Page_Load, postbacks included, so submit_Click can store it as GMID.
    /// </summary>
    private int userID;
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        M_UserInfo info = buser.GetLogin();
        // With no login the user is sent to Login.aspx, and Redirect ends the response there, so
        // userID is only read for a logged-in user.
        if (info.IsNull)
        {
            Response.Redirect("Login.aspx");
        }
        else
        {
            userID = info.UserID;
        }
        if (!IsPostBack)
        {
            // Runs only on first load; the ID query value must be present and numeric, or ToString
            // or Convert.ToInt32 throws.
            this.HiddengID.Value = Request.QueryString["ID"].ToString();
            // gameName is filled only here, so on postbacks it keeps its default null.
            this.gameName = b_Game.getGameNameBygID(Convert.ToInt32(this.HiddengID.Value));//游戏名称
        }
    }
    protected void submit_Click(object sender, EventArgs e)
    {
        m_Game_Area.gID = Convert.ToInt32(HiddengID.Value);
        m_Game_Area.AreaName = areaName.Text;
        m_Game_Area.ServerIP = serverIP.Text;
        m_Game_Area.CommPort = commPort.SelectedValue;
        m_Game_Area.CommPwd = commPwd.Text;
        // Convert.ToInt32 throws on empty or non-numeric text, so exchangeScale, PointMax and
        // Condition must hold integers before the save can run.
        m_Game_Area.ExchangeScale = Convert.ToInt32(exchangeScale.Text);
        m_Game_Area.coinName = coinName.Text;
        m_Game_Area.PointMax = Convert.ToInt32(PointMax.SelectedValue);
        m_Game_Area.Condition = Convert.ToInt32(Condition.Text);
        #region 条件奖励
        // Each tag holds the text of one reward box; several boxes are written under more than one
        // tag name, e.g. payMove under szx, SZX and a, so a reader looking up any of those names
        // gets the same value.
        StringBuilder sb = new StringBuilder();
        sb.Append("<payOnline>");
        sb.Append(payOnline.Text);
        sb.Append("</payOnline>");
        sb.Append("<szx>");
        sb.Append(payMove.Text);
        sb.Append("</szx>");
        sb.Append("<SZX>");
        sb.Append(payMove.Text);
        sb.Append("</SZX>");
        sb.Append("<a>");
        sb.Append(payMove.Text);
        sb.Append("</a>");
        sb.Append("<sdk>");
        sb.Append(shengda.Text);
        sb.Append("</sdk>");
        sb.Append("<c>");
        sb.Append(shengda.Text);
        sb.Append("</c>");
        sb.Append("<SNDACARD >");
        sb.Append(shengda.Text);
        sb.Append("</SNDACARD >");
        sb.Append("<ztk>");
        sb.Append(zhengtu.Text);
        sb.Append("</ztk>");
        sb.Append("<d>");
        sb.Append(zhengtu.Text);
        sb.Append("</d>");
        sb.Append("<ZHENGTU >");
        sb.Append(zhengtu.Text);
        sb.Append("</ZHENGTU >");
        sb.Append("<jwk>");
        sb.Append(junwang.Text);
        sb.Append("</jwk>");
        sb.Append("<b>");
        sb.Append(junwang.Text);
        sb.Append("</b>");
        sb.Append("<JUNNET >");
        sb.Append(junwang.Text);
        sb.Append("</JUNNET >");
        sb.Append("<qqb>");
        sb.Append(tencent.Text);
        sb.Append("</qqb>");
        sb.Append("<r>");
        sb.Append(tencent.Text);
        sb.Append("</r>");
        sb.Append("<QQCARD >");
        sb.Append(tencent.Text);
        sb.Append("</QQCARD >");
        sb.Append("<jyk>");
        sb.Append(jiuyou.Text);
        sb.Append("</jyk>");
        sb.Append("<q>");
        sb.Append(jiuyou.Text);
        sb.Append("</q>");
        sb.Append("<wmk>");
        sb.Append(wanmei.Text);
        sb.Append("</wmk>");
        sb.Append("<u>");
        sb.Append(wanmei.Text);
        sb.Append("</u>");
        sb.Append("<shk>");
        sb.Append(sohu.Text);
        sb.Append("</shk>");
        sb.Append("<n>");
        sb.Append(sohu.Text);
        sb.Append("</n>");
        sb.Append("<msk>");
        sb.Append(moshou.Text);
        sb.Append("</msk>");
        sb.Append("<zfk>");
        sb.Append(zfk.Text);
        sb.Append("</zfk>");
        sb.Append("<w517>");
        sb.Append(wyqk.Text);
        sb.Append("</w517>");
        sb.Append("<rxk>");
        sb.Append(rxk.Text);
        sb.Append("</rxk>");
        sb.Append("<s>");
        sb.Append(rxk.Text);
        sb.Append("</s>");
        sb.Append("<ltk>");
        sb.Append(ltk.Text);
        sb.Append("</ltk>");
        sb.Append("<x>");
        sb.Append(ltk.Text);
        sb.Append("</x>");
        sb.Append("<UNICOM >");
        sb.Append(ltk.Text);
        sb.Append("</UNICOM >");
        sb.Append("<sxk>");
        sb.Append(qgsk.Text);
        sb.Append("</sxk>");
        sb.Append("<wyk>");
        sb.Append(wyk.Text);
        sb.Append("</wyk>");
        sb.Append("<m>");
        sb.Append(wyk.Text);
        sb.Append("</m>");
        sb.Append("<y>");
        sb.Append(y.Text);
        sb.Append("</y>");
        sb.Append("<YPCARD>");
        sb.Append(YPCARD.Text);
        sb.Append("</YPCARD>");
        //奖励XML
        string rewardStr = "";
        // All tags go under one xml root, e.g. payOnline "5" starts the string as
        // <xml><payOnline>5</payOnline>.
        rewardStr += "<xml>";
        rewardStr += sb.ToString();
        rewardStr += "</xml>";

        m_Game_Area.Reward = rewardStr;
        #endregion
        // GMID links the new area to the logged-in user; Payment lists areas by this same user ID
        // through searchAreaByGMID.
        m_Game_Area.GMID = userID;
        m_Game_Area.Sqlstr = sqlTxt.Text;
        // Rules is always stored empty by this page.
        m_Game_Area.Rules = ""; //兑换规则
        b_Game_Area.addGArea(m_Game_Area);

        Response.Write("<script>alert('添加成功！')</script>");
        // Goes back to the area list filtered by the game ID just saved.
        Response.Redirect("/manage/playgame/AreaList.aspx?gID=" + m_Game_Area.gID);
    }
    protected void reset_Click(object sender, EventArgs e)
    {
        // Only text boxes are cleared; the commPort and PointMax lists, the Condition box and
        // HiddengID keep their values, so the game stays the same.
        areaName.Text = "";
        serverIP.Text = "";
        commPwd.Text = "";
        exchangeScale.Text = "";
        coinName.Text = "";
        payOnline.Text = "";
        payMove.Text = "";
        shengda.Text = "";
        zhengtu.Text = "";
        junwang.Text = "";
        tencent.Text = "";
        jiuyou.Text = "";
        wanmei.Text = "";
        sohu.Text = "";
        moshou.Text = "";
        zfk.Text = "";       
        wyqk.Text = "";
        rxk.Text = "";
        ltk.Text = "";
        qgsk.Text = "";
        wyk.Text = "";
        sqlTxt.Text = "";
        y.Text = "";
        YPCARD.Text = "";
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}

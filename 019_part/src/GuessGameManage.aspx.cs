/*
 * Admin list of all guessing games, each with action links. Every request, postbacks included,
 * checks the login, emits a script include and a help link, then moves each published game
 * (IsOver=1) whose OverTime has passed to status "3". On first load it applies a delete or publish
 * request from the query string. It then lists either the games matching the Isover query value,
 * ordered by matchTime, or all games, through the same ten-per-page Bind. MatchStatus and GetHtml
 * turn a status code into a label and into the links that move the game on.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;

public partial class manage_GuessGame_GuessGameManage : System.Web.UI.Page
{
   
    B_Admin badmin = new B_Admin();
    B_GuessGame bgg = new B_GuessGame();
    B_GuessBet bgb = new B_GuessBet();
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        // Written straight into the response on every request, postbacks included.
        Response.Write("<script type=\"text/javascript\" src=\"../../JS/x_open.js\"></script>");
        help_Label.Attributes["onclick"] = Fun.GetHelpOnclick("竞猜帮助文档","1110",200,300);
        System.Data.DataTable dtGuessGame = new System.Data.DataTable();
		// Runs before any listing, so the statuses bound below already show betting as closed.
		// Only the ID column is fetched.
		dtGuessGame = bgg.Select_Where(" IsOver=1 and OverTime<='" + DateTime.Now + "'", "ID","");
		if(dtGuessGame!=null&&dtGuessGame.Rows.Count>0) {
			for (int i = 0; i < dtGuessGame.Rows.Count; i++) {
				bgg.GetUpdateStatus(Convert.ToInt32(dtGuessGame.Rows[i]["ID"].ToString()), "3");
			}
		}
		if (!IsPostBack)
        {
            // Delete and publish run before the query below, so the list already reflects them.
            // The links that send these values come from GetHtml.
            if (Request.QueryString["delete"] != null && Request.QueryString["delete"] != ""){
                int ID=Convert.ToInt32(Request.QueryString["delete"]);
                bgg.GetDelete(ID);                
            }
            if (Request.QueryString["PublishID"] != null && Request.QueryString["PublishID"] != "")
            {
                bgg.GetUpdateStatus( Convert.ToInt32(Request.QueryString["PublishID"]), "1");                
            }
            System.Data.DataTable dt = new System.Data.DataTable();
            if(!string.IsNullOrEmpty(Request.QueryString["Isover"])){
                int isOverValue;
                // A non-numeric Isover leaves isOverValue at 0, which lists unpublished games.
                int.TryParse(Request.QueryString["Isover"], out isOverValue);
                dt = bgg.Select_Where(" Isover=" + isOverValue, "*", "matchTime");
                if (dt != null) { Bind(dt); }
            }           
            else
            {
                dt = bgg.Select_All();
                if (dt != null) { Bind(dt); }
            }
        }
    }
    /// <summary>
    /// 判断赛事的状态
    /// </summary>
    /// <param name="isover">赛事的状态，根据数据库值的变动</param>
    /// <returns></returns>
    public string MatchStatus(string isover)
    {
        // Codes outside "0" to "3", null included, give an empty label.
        if (isover == "0")
            return "未发布";
        if (isover == "1")
            return "已发布，投注中";
        if (isover == "2")
            return "投注结束，结果公布";
        if (isover == "3")
            return "投注结束，未公布结果";
        return "";
    }
    /// <summary>
    /// 判断比赛的状态、并且打开相应的功能
    /// </summary>
    /// <param name="ID"></param>
    /// <param name="isOver"></param>
    /// <returns></returns>
    public string GetHtml(string ID, string isOver)
    {
        //isover：“0”表示未发布，“1”表示已发布，“2”表示竞猜结束，公布结果，“3”表示竞猜结束，未公布结果
        string controlString = "";
        // Allowed actions are red links and the rest are gray text. Status 0 can be published,
        // deleted or edited. Status 1 can be cancelled, edited or have its result posted. Status 3
        // can only be cancelled or have its result posted. Status 2, which GuessGameCancel also
        // writes on cancel, allows nothing. Publish and delete point back to this page, whose
        // Page_Load handles PublishID and delete.
        switch (isOver)
        {
            //当在未发布状态的时候
            case "0":
                controlString += "<a href =\"GuessGameManage.aspx?PublishID=" + ID + "\" style=\"color:Red\" onclick=\"return confirm('确实要发布吗？');\">发布</a>&nbsp;&nbsp;";
                controlString += "<font color=\"gray\">取消比赛</font>&nbsp;&nbsp;";
                controlString += "<a href=\"GuessGameManage.aspx?delete=" + ID + "\" onclick=\"return confirm('确实要删除吗？删除后不能恢复!');\"  style=\"color:Red\">删除</a><br/>";
                controlString += "<a href =\"GuessGameEdite.aspx?matchID=" + ID + "\" style=\"color:Red\">修改赛事设置</a> &nbsp;&nbsp;";
                controlString += "<font color=\"gray\">公布结果</font>";
                break;
            //当在已发布状态的时候
            case "1":
                controlString += "<font color=\"gray\">发布</font>&nbsp;&nbsp;";
                controlString += "<a href =\"GuessGameCancel.aspx?CancelID=" + ID + "\" style=\"color:Red\" onclick=\"return confirm('确实要取消比赛吗？取消后不能恢复!');\">取消比赛</a>&nbsp;&nbsp;";
                controlString += "<font color=\"gray\">删除</font><br/>";
                controlString += "<a href =\"GuessGameEdite.aspx?matchID=" + ID + "\" style=\"color:Red\">修改赛事设置</a> &nbsp;&nbsp;";
                controlString += "<a href =\"GuessGameResult.aspx?matchID=" + ID + "\" style=\"color:Red\" onclick=\"return confirm('确定比赛结束了？');\">公布结果</a>";
                break;
            //当在竞猜结束，结果公布的状态
            case "2":
                controlString += "<font color=\"gray\">发布&nbsp;&nbsp;取消比赛&nbsp;&nbsp;删除<br/>修改赛事设置 &nbsp;&nbsp;公布结果</font>";
                break;
            //当在比赛已结束但未公布结果的状态
            case "3":
                controlString += "<font color=\"gray\">发布</font>&nbsp;&nbsp;";   
                controlString += "<a href =\"GuessGameCancel.aspx?CancelID=" + ID + "\" style=\"color:Red\" onclick=\"return confirm('确实要取消比赛吗？取消后不能恢复!');\">取消比赛</a>&nbsp;&nbsp;";
                controlString += "<font color=\"gray\">删除<br/>修改赛事设置 &nbsp;&nbsp;</font>";
                controlString += "<a href =\"GuessGameResult.aspx?matchID=" + ID + "\" style=\"color:Red\" onclick=\"return confirm('确定比赛结束了？');\">公布结果</a>";
                break;
            // An unknown code yields an empty string, so no actions appear.
            default:
                break;
        }
        return controlString;
    }
    //通过Cate的ID得到Cate的名称
    public string GetCateName(int cateID)
    {
        M_GuessGameCate m_GuessGameCate = new M_GuessGameCate();
        B_GuessGameCate b_GuessGameCate = new B_GuessGameCate();
        m_GuessGameCate = b_GuessGameCate.GetSelect(cateID);
        return m_GuessGameCate.GuessCateName;
    }
    /// <summary>
    /// 绑定分页控件
    /// </summary>
    /// <param name="dd"></param>
    void Bind(System.Data.DataTable dd)
    {
        // The page number comes from the posted dropdown first, else from the CurrentPage query
        // value. The links below send it as Currentpage, and query keys match case-insensitively.
        int currPage;
        if (Request.Form["DropDownList1"] != null)
        {
            currPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            currPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int thisPage = currPage;
        if (thisPage <= 0)
        {
            thisPage = 1;
        }
        System.Data.DataTable dt1 = dd;
        System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();
        pds.DataSource = dt1.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;
        // PagedDataSource counts pages from zero, so page 5 becomes index 4.
        pds.CurrentPageIndex = thisPage - 1;
        gvCard.DataSource = pds;
        gvCard.DataBind();
        Allnum.Text = dt1.DefaultView.Count.ToString();
        int TPage = pds.PageCount;
        int PrevPage = thisPage - 1;
        int NextPage = thisPage + 1;
        int LastPage = TPage;
        // Example with 7 rows: PageCount is 1, so on page 1 the next link is pinned to 1 and the
        // previous link to 0, and both are disabled.
        if (TPage <= thisPage)
        {
            NextPage = TPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (PrevPage <= 0)
        {
            PrevPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link sends 0, which Bind raises to page 1. The last-page link sends the
        // page count.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + PrevPage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + NextPage + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + LastPage + ">尾页</a>";
        Nowpage.Text = thisPage.ToString();
        PageSize.Text = TPage.ToString();
        pagess.Text = pds.PageSize.ToString();
        if (!Page.IsPostBack)
        {
            // Dropdown entries run from 1 to TPage and are added only on first load.
            for (int i = 1; i <= TPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = currPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Redirects with the chosen page so Page_Load's first-load path rebinds that page, and the
        // status sweep runs again.
        Response.Redirect("GuessGameManage.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
}

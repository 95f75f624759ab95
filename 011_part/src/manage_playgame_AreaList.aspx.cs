/*
 * An ASP.NET page that lists, for the logged-in user, the areas of the game whose id is in the gID
 * query value, 20 rows per page. On first load it first handles query actions: delete removes an
 * area, and menu=execute queues the game's SQL text for an area; both happen only if the area's
 * GMID matches the user. It then fetches and pages the list. geturl builds each area's status text
 * or a link that re-enters this page with menu=execute. gID and uinfo are set in Page_Load before
 * Bind, geturl or the dropdown handler use them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_playgame_AreaList : System.Web.UI.Page
{
    B_Game_Area b_Game_Area = new B_Game_Area();
    B_Game b_Game = new B_Game();
    B_GmSql gll = new B_GmSql();
    B_User buser = new B_User();
    /// <summary>
    /// Replaced in Page_Load by the login record; every ownership check compares an area's GMID
    /// with its UserID.
    /// </summary>
    M_UserInfo uinfo = new M_UserInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        uinfo = buser.GetLogin();
        // Read on postbacks too, because the dropdown handler puts gID into its redirect; a
        // missing value converts to 0.
        gID = Convert.ToInt32(Request.QueryString["gID"]);
        if (!IsPostBack)
        {
       
            // Runs before the list is fetched, so a deleted area is already gone from the rows
            // bound below.
            if (Request.QueryString["delete"] != null && IsOwnArea(Convert.ToInt32(Request.QueryString["delete"])))
            {
                delGame_Area(Convert.ToInt32(Request.QueryString["delete"]));

            }
            GMID = Convert.ToInt32(uinfo.UserID);
            int id = Convert.ToInt32(Request.QueryString["id"]);
            if (Request.QueryString["menu"] != null)
            {
                string menu = Request.QueryString["menu"].ToString();
                int gid = 0;
                if (menu == "execute")
                {
                    // Queues the work only for an area the user owns; the game's Sqlstr is stored
                    // with IsExecute 0, which geturl keeps showing as the generate link until that
                    // flag becomes 1.
                    M_Game_Area model = b_Game_Area.searchGArea(id);
                    if (model != null && model.GMID == uinfo.UserID)
                    {
                        gid = model .gID;
                        DataTable dd = b_Game.searchGame(gid);
                        if (dd != null && dd.Rows.Count > 0)
                        {
                            string sql = dd.Rows[0]["Sqlstr"].ToString();
                            M_GmSql modelSql = new M_GmSql();
                            modelSql.ExecuteGid = id;
                            modelSql.ExecuteSql = sql;
                            modelSql.IsExecute = 0;
                            gll.InsertUpdate(modelSql);
                            // The script reloads the list without menu and id, keeping gID, so a
                            // refresh does not queue the row again.
                            Response.Write("<script>alert('添加执行成功!');location.href='AreaList.aspx?gID=" + gID.ToString() + "';</script>");
                        }
                    }
                }
            }
           


            DataTable dt = new DataTable();
            dt = b_Game_Area.searchAreaByUser(uinfo.UserID,gID);
           
            if (dt != null)
            {
                //分页
                dt.DefaultView.Sort = "ID desc";
                // Bind pages dt.DefaultView, so the ID desc sort set above puts higher IDs first
                // on page 1.
                Bind(dt);
            }

            
            gameName = b_Game.getGameNameBygID(gID); //当前游戏
            if (Request.QueryString["Currentpage"] != null)//判断页面是否有加
            {
                string temp = Request.QueryString["Currentpage"];
                // Bind has already filled the items 1..MaxPage, so this shows the page given by
                // the paging links.
                DropDownList1.SelectedValue = temp;//将页码赋给下拉框
                
            }
        }
    }

    public string getsiteurl()
    {
        return "http://" + Request.Url.Host;
    }


    public string geturl(string aid)
    {
        int areaid = EvreTix.Common.DataConverter.CLng(aid);
        M_Game_Area modelArea = b_Game_Area.searchGArea(areaid);
        int gid = modelArea.gID;
        DataTable dt = gll.Select_Where("ExecuteGid=" + areaid + "", "*", "");
        int isexecute = 0;
        if (dt != null && dt.Rows.Count > 0)
        {
            isexecute = EvreTix.Common.DataConverter.CLng(dt.Rows[0]["IsExecute"]);
        }
        // Any value but 1, including no GmSql row for the area, gives the link.
        if (isexecute == 1)
        {
            return "<font color=green>生成成功</font>";
        }
        else
        {
            return "<a href=\"AreaList.aspx?menu=execute&id=" + aid + "&gid=" + gid + "\">生成NPC</a>";
        }
         
        
    }

    #region 分页

    /// <summary>
    /// 分页
    /// </summary>
    /// <param name="dd"></param>
    private void Bind(DataTable dd)
    {
        int CurrentPage;
        // The posted dropdown value takes precedence over the query string page.
        if (Request.Form["DropDownList1"] != null)
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);//得到页数
        }
        else
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // A missing page or the Currentpage=0 of the first-page link both map to page 1.
        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        DataTable table = dd;		//将需要显示的数据表赋给DataTable变量
        PagedDataSource pds = new PagedDataSource();		//实例化Pds对象
        pds.DataSource = table.DefaultView;		//数据表默认视图赋给pds
        pds.AllowPaging = true;			//允许显示分页列表
        pds.PageSize = 20;			//每页显示20行
        // Example: CurrentPage 3 gives index 2, which shows rows 41 to 60 of the sorted view.
        pds.CurrentPageIndex = CurrentPage - 1;	//当前页索引
        gvCard.DataSource = pds;			//绑定gvCard Repeater控件
        gvCard.DataBind();
        Allnum.Text = table.DefaultView.Count.ToString();
        int MaxPage;
        MaxPage = pds.PageCount;//总页数

        int CurrentIndex = pds.CurrentPageIndex;
        int UpPage = CurrentPage - 1;		//返回上一页
        int DownPage = CurrentPage + 1;		//返回下一页
        int EndPage = MaxPage;	//最后页

        // Example: 45 rows give PageCount 3; on page 3 the next link is disabled and points at
        // page 3.
        if (MaxPage <= CurrentPage)
        {

            DownPage = MaxPage;
            Downpage.Enabled = false;
        }

        else
        {
            Downpage.Enabled = true;
        }

        // Nextpage holds the previous-page link; on page 1 UpPage is 0, and that link is disabled.
        if (UpPage <= 0)
        {
            UpPage = 0;
            Nextpage.Enabled = false;
        }


        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0&gID=" + gID + ">首页</a>";			//把”首页“这两个字放在一个标签下

        Nextpage.Text = "<a href=?Currentpage=" + UpPage.ToString() + "&gID=" + gID + ">上一页</a>";	//把”上一页“这三个字放在一个标签下
        Downpage.Text = "<a href=?Currentpage=" + DownPage.ToString() + "&gID=" + gID + ">下一页</a>"; //把”下一页“这三个字放在一个标签下
        Endpage.Text = "<a href=?Currentpage=" + EndPage.ToString() + "&gID=" + gID + ">尾页</a>";		//把”尾页“这两个字放在一个标签下
        Nowpage.Text = CurrentPage.ToString();	//显示当前第几页
        PageSize.Text = MaxPage.ToString();		//显示共多少页
        pagess.Text = pds.PageSize.ToString();		//每页显示的记录数	

        //下拉框页码
        if (!Page.IsPostBack)
        {
            // Items are added only on first load; on postbacks the control restores them from view
            // state, so they are not duplicated.
            for (int i = 1; i <= MaxPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
       


    }
    #endregion


    /// <summary>
    /// 删除区服
    /// </summary>
    /// <param name="ID"></param>
    private void delGame_Area(int ID)
    {
        b_Game_Area.delGArea(ID);
    }

    private bool IsOwnArea(int areaId)
    {
        return b_Game_Area.searchGArea(areaId).GMID == uinfo.UserID;
    }

    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The redirect carries the chosen page in the query string, and Page_Load then selects it
        // in the dropdown again.
        Response.Redirect("AreaList.aspx?Currentpage=" + DropDownList1.SelectedValue + "&gID=" + gID + "");//当页码绑跳转后附在后面传参追踪得到页码
    }

    public string gameName;
    #region 参数
    public int gID;
    public int GMID;
    #endregion
}

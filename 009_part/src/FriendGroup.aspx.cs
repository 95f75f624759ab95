/*
 * Lists the signed-in user's friend groups ten per page, with edit and delete actions on each row.
 * Page_Load checks login and on first load calls GetInit. GetInit loads the groups, pages them
 * with a PagedDataSource and fills the pager labels and the page drop-down. Deleting re-runs
 * GetInit so the grid reloads, while editing redirects to FriendGroupAdd.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using EvreTix.Components;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class User_UserFriend_FriendGroup : System.Web.UI.Page
{
    B_User ubll = new B_User();
    B_UserFriend ufbll = new B_UserFriend();
    /// <summary>
    /// Reads the user ID from the UserID subkey of the UserState cookie, giving 0 when that subkey
    /// is absent.
    /// </summary>
    int uid
    {
        get
        {
            if (this.Context.Request.Cookies["UserState"]["UserID"] != null)
            {
                return int.Parse(this.Context.Request.Cookies["UserState"]["UserID"].ToString());
            }
            else
            {
                return 0;
            }
        }
        set {uid = value;}
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        ubll.CheckIsLogin();
        if (!IsPostBack)
        {
            GetInit();
        }
    }
    private void GetInit()
    {
        M_UserInfo mu = ubll.GetUserByUserID(uid);
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        LblUserName.Text = mu.UserName;
        List<M_UserFriendGroup> umlist = ufbll.GetUserFriendGroupByUserID(uid,0);
        int intNum;
        // A posted drop-down value takes priority over the CurrentPage query string.
        if (Request.Form["DropDownList1"] != null)
        {
            intNum = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            intNum = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // A missing or non-positive page becomes page 1, so the first-page link's Currentpage=0
        // shows page 1.
        if (intNum <= 0)
        {
            intNum = 1;
        }
        PagedDataSource objPds1 = new PagedDataSource();
        objPds1.DataSource = umlist;
        objPds1.AllowPaging = true;
        objPds1.PageSize = 10;
        objPds1.CurrentPageIndex = intNum - 1;
        GridView1.DataSource = objPds1;
        GridView1.DataBind();
        Allnum.Text = umlist.Count.ToString();
        int intPageCount = objPds1.PageCount;
        int intPreviousPage = intNum - 1;
        int intNextPage = intNum + 1;
        int intEndPage = intPageCount;
        // With 23 groups there are 3 pages; on page 3 the next link stays at 3 and Downpage is
        // disabled.
        if (intPageCount <= intNum)
        {
            intNextPage = intPageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (intPreviousPage <= 0)
        {
            intPreviousPage = 0;
            // Nextpage holds the previous-page link, and Downpage holds the next-page link.
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=" + 0 + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + intPreviousPage + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + intNextPage + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + intEndPage + ">尾页</a>";
        Nowpage.Text = intNum.ToString();
        PageSize.Text = intPageCount.ToString();
        pagess.Text = objPds1.PageSize.ToString();
        DropDownList1.Items.Clear();
        for (int ii = 1; ii <= intPageCount; ii++)
        {
            DropDownList1.Items.Add(ii.ToString());
        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        LinkButton lb = sender as LinkButton;
        // The button's CommandName carries the group ID that the edit page reads from its query
        // string.
        Response.Redirect("FriendGroupAdd.aspx?id=" + lb.CommandName);
    }
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        LinkButton lb = sender as LinkButton;
        // The button's parent is the cell and its grandparent is the row, whose index selects the
        // group's data key.
        GridViewRow gr = lb.Parent.Parent as GridViewRow;
        ufbll.DelUserFriendGroup(int.Parse(GridView1.DataKeys[gr.RowIndex].Value.ToString()));
        GetInit();
    }
}

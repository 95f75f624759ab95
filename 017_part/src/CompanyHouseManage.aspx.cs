/*
 * Lists the video rooms (B_VideoHouse rows) whose ComapnyID is the logged-in user's UserID, ten
 * per page. It deletes one of them when its id is passed as ID and it belongs to that user. Bind
 * pages the table with a PagedDataSource and fills the count labels, the first/previous/next/last
 * links and a page drop-down. Changing the drop-down redirects back with Currentpage, so Bind runs
 * again on a fresh GET. GetStatus, GetJobname and Geturllink are row helpers that turn stored
 * values into display text and the room entry link.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;


public partial class CN_galmerel_CompanyHouseManage : System.Web.UI.Page
{
    B_VideoHouse vll = new B_VideoHouse();
    B_User buser = new B_User();
    B_VJobInfo jll = new B_VJobInfo();
    B_Group gll = new B_Group();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.SetPageNoCache();

        buser.CheckIsLogin();
        if (!IsPostBack)
        {
            if (!String.IsNullOrEmpty(Request.QueryString["ID"]))
            {
                int delId = Convert.ToInt32(Request.QueryString["ID"]);
                // Deletion happens only when the room's ComapnyID equals the current UserID;
                // otherwise the ID is ignored without a message.
                if (vll.GetSelect(delId).ComapnyID == buser.GetLogin().UserID)
                {
                    vll.GetDelete(delId);
                    Response.Write("<script>alert('删除成功！');</script>");
                }
            }
            int id = buser.GetLogin().UserID;

            DataTable dt = vll.Select_Where("ComapnyID=" + id + "", "*", "");


            Bind(dt);
        }
    }

    private void Bind(DataTable dd)
    {
        int CurrentPage, SelectPage, i;
        string ddlPages = Request.Form["DropDownList1"];

        // A posted drop-down value wins over the CurrentPage query value. When both are missing,
        // Convert.ToInt32(null) gives 0, which the next steps turn into page 1.
        if (ddlPages != null)
            SelectPage = Convert.ToInt32(ddlPages);
        else
            SelectPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);

        CurrentPage = SelectPage;
        if (CurrentPage <= 0) CurrentPage = 1;

        DataTable objPds = null;
        objPds = dd;
        PagedDataSource objPage = new PagedDataSource();
        objPage.DataSource = objPds.DefaultView;
        objPage.AllowPaging = true;
        objPage.PageSize = 10; //每页显示的记录数
        objPage.CurrentPageIndex = CurrentPage - 1;

        gvCard.DataSource = objPage;
        gvCard.DataBind(); //绑定非下拉列表之外的控件
        Allnum.Text = objPds.DefaultView.Count.ToString();
        int totalPages = objPage.PageCount;
        int currentPage = objPage.CurrentPageIndex;

        int Perpage = (int)CurrentPage - 1;

        int Downpagenum = (int)CurrentPage + 1;

        int Endpagenum = totalPages;

        // Example: 23 rows give 3 pages. On page 3, Downpagenum would be 4, so it is clamped to 3
        // and the next link is disabled, while Perpage is 2 and the previous link stays enabled.
        if (totalPages <= CurrentPage)
        {
            Downpagenum = totalPages;

            Downpage.Enabled = false;

        }
        else
        {
            Downpage.Enabled = true;
        }
        if (Perpage <= 0)
        {
            Perpage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // Currentpage=0 still opens page 1, because values of 0 or less become 1 above.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Perpage.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + Downpagenum.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + Endpagenum.ToString() + ">尾页</a>";
        Nowpage.Text = (CurrentPage).ToString();
        PageSize.Text = totalPages.ToString();
        pagess.Text = objPage.PageSize.ToString();
        if (!this.Page.IsPostBack)
        {
            // Page numbers are added only on the first request; on postbacks the list keeps its
            // items from view state.
            for (i = 1; i <= totalPages; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = SelectPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("CompanyHouseManage.aspx?Currentpage=" + this.DropDownList1.SelectedValue);
    }
    protected string GetStatus(string status)
    {
        string outt = "";
        switch (status)
        {
            case "0":
                outt = "未审核";
                break;
            case "1":
                outt = "已审核";
                break;
        }
        return outt;
    }
    protected string GetJobname(string jobid)
    {
        int jid = DataConverter.CLng(jobid);
        M_VJobInfo minfo = jll.GetSelect(jid);
        return minfo.Jname;
    }
    protected string Geturllink(string rid)
    {
        int vid = DataConverter.CLng(rid);  
        M_VideoHouse mhose = vll.GetSelect(vid);
        // A link is offered only for rooms whose Ristrue is 1. Users whose group has CompanyGroup
        // 1 get the VideoChat.aspx link only for their own room and grey text otherwise. Other
        // users get the VideoChatClient.aspx link.
        if (vll.GetSelect(vid).Ristrue == 1)
        {
            if (gll.GetByID(buser.GetLogin().GroupID).CompanyGroup == 1)
            {
                if (buser.GetLogin().UserID == mhose.ComapnyID)
                    return " <a href=\"../Flex/VideoChat.aspx?Rid=" + rid + "&Jid=" + mhose.RJob + "\">进入房间</a>";
                else
                    return "<font color=#ccccc>进入房间</font>";
            }
            else
                return " <a href=\"../Flex/VideoChatClient.aspx?Rid=" + rid + "&Jid=" + mhose.RJob + "\">进入房间</a>"; 
        }
        else
            return "<font color=#ccccc>进入房间</font>";
    }
}

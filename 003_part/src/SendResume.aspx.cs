/*
 * Shows job postings to a logged-in user and lets them send a video resume. Page_Load checks the
 * login and keeps the user's ID in userid for the helper methods. On the first request it pages
 * all job rows into gvCard, skipping Bind when there are none. For each job row, ShowDivStr lists
 * the user's active videos as a pick menu for that position. GetVote reports whether a resume or
 * invitation already exists for the job; if neither exists, it returns a link that opens the
 * submission window.
 */
using System;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.Components;

public partial class CN_galmerel_Content_SendResume : System.Web.UI.Page
{
    B_VJobInfo bnp = new B_VJobInfo();
    B_VideoInfo bnv = new B_VideoInfo();

    B_User buser = new B_User();
    B_Vinvite bvv = new B_Vinvite();
    B_VResume vrbll = new B_VResume();

    /// <summary>
    /// Set on every load before the grid binds, because ShowDivStr reads it while rows are
    /// rendered.
    /// </summary>
    public int userid;


    protected void Page_Load(object sender, EventArgs e)
    {
        //判断用户是否已经登陆
        buser.CheckIsLogin();
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        M_UserInfo mu = buser.GetLogin();
        if (mu.IsNull)
        {
            Response.Redirect("Login.aspx");
        }
        else
        {
            LblUserName.Text = mu.UserName;
        }
        userid = buser.GetLogin().UserID;

        if (!IsPostBack)
        {
            DataTable dt = new DataTable();
            dt = bnp.Select_All();
            // When there are no jobs, Bind is not called, so the pager labels and the drop-down
            // keep their markup defaults.
            if (dt != null && dt.Rows.Count > 0)
            {
                Bind(dt);
            }
            if (!string.IsNullOrEmpty(Request.QueryString["VideoID"]) && !string.IsNullOrEmpty(Request.QueryString["PositionID"]))
            {
                IsInputOK();
            }
        }
    }

    private void Bind(DataTable dd)
    {
        int page;
        // A missing page value converts to 0 and becomes page 1, so the first-page link's
        // Currentpage=0 also lands on page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int requestedPage = page;
        if (page <= 0)
            page = 1;

        DataTable dt = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 10; //分页数

        ps.CurrentPageIndex = page - 1;
        gvCard.DataSource = ps;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

        // With exactly 10 rows PageCount is 1, so on page 1 both the previous and the next links
        // are disabled.
        int counts = ps.PageCount;

        int up = page - 1;
        int down = page + 1;
        int endp = counts;
        if (counts <= page)
        {
            down = counts; Downpage.Enabled = false; //如果只有一页，那么下一页不可用
        }
        else { Downpage.Enabled = true; }
        if (up <= 0)
        {
            up = 0;
            Nextpage.Enabled = false; //如果已经是第一页，那么上一页不可用
        }
        else { Nextpage.Enabled = true; }

        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + up.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + down.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + endp.ToString() + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = counts.ToString();
        pagess.Text = ps.PageSize.ToString();
        //显示当前页数和下拉列表中所有的页数
        //显示出所有的序列
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= counts; i++)
                DropDownList1.Items.Add(i.ToString());
        }
        DropDownList1.SelectedValue = requestedPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("SendResume.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }
    protected string ShowDivStr(string PositionID)
    {
        string str = "<div><font color=red>选择简历</font></div>";
        DataTable dt = new DataTable();
        // Only videos owned by this user with Status=1 are read. The loop's Status check also
        // skips any row whose Status reads "0".
        dt = bnv.Select_Where("OwnerID=" + userid + " and Status=1", "*", "");

        if (dt != null && dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Status"].ToString() != "0")
                {
                    // Each menu item calls the client-side SpanClick with the video ID and the
                    // position ID, and the video name is HTML-encoded.
                    str += "<div class=menuitems><span style=padding-left:20px;cursor:hand; onclick=SpanClick(" + dt.Rows[i]["VideoID"].ToString() + "," + PositionID + ")>" + Server.HtmlEncode(dt.Rows[i]["VideoName"].ToString()) + "</span></div>";
                }
            }
        }
        return str;
    }
    protected string GetVote(string jid)
    {
        string str = "";
        DataTable dt = vrbll.Select_Where(" JobID=" + DataConverter.CLng(jid) + " and UserID=" + buser.GetLogin().UserID + "", " * ", "");
        DataTable dty = bvv.Select_Where(" JobID=" + DataConverter.CLng(jid) + " and UserID=" + buser.GetLogin().UserID + "", " * ", "");
        // A row for this job and user in either table counts as already submitted. A null table
        // counts as empty.
        if ((dt != null && dt.Rows.Count > 0) || (dty != null && dty.Rows.Count > 0))
        {
            str = "<font color='red'>简历已投递</font>";
        }
        else
        {
            str = " <a href=\"javascript:void(0)\" onclick=\"window.open('VoteResume .aspx?ID=" + jid + "','','width=500,height=400,resizable=0,scrollbars=yes')\">投递简历</a>";
        }

        return str;
    }




    protected void IsInputOK()
    {

    }
}

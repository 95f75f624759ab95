/*
 * Lets a logged-in company review the applications sent to it. Page_Load chooses the rows from the
 * id query value: with no id, or with "0", it reads resume rows (vll) for the company, and with
 * "1" it reads invitation rows (bv). Both queries return the highest Mid first. Bind pages the
 * rows ten at a time into gvJob. In each row, the first link button turns the resume into an
 * invitation and the second deletes it, while GetUname, GetJob and GetE format row data for the
 * grid markup.
 */
using System;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using System.Web.UI.WebControls;
using EvreTix.Components;
using System.Data;

public partial class CN_galmerel_Content_ResumeManage : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_VResume vll = new B_VResume();
    B_VJobInfo bvj = new B_VJobInfo();
    B_Vinvite bv = new B_Vinvite();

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

        if (!IsPostBack)
        {
            int uid = buser.GetLogin().UserID; ;
            DataTable dt = new DataTable();
            
            // An empty id, or any value other than "0" or "1", leaves dt as the empty table
            // created above, so the grid binds no rows.
            if (Request.QueryString["id"] == null)
            {
                dt = vll.Select_Where("ComapnyID=" + uid + "", "*", "Mid desc");
            }
            else
            { 
                 string id = Request.QueryString["id"];
                 if (!string.IsNullOrEmpty(id))
                {
                    if (id == "1")
                    {
                        dt = bv.Select_Where("ComapnyID=" + uid + "", "*", "Mid desc");
                    }
                    if (id == "0")
                    {
                        dt = vll.Select_Where("ComapnyID=" + uid + "", "*", "Mid desc");
                    }
                }
            }

            Bind(dt);
        }
    }

    protected void invite_Click(object sender, EventArgs e)
    {
    }

    private void Bind(DataTable dd)
    {
        int page;
        // A missing page value converts to 0 and is clamped to 1. For example, 11 rows give 2
        // pages, and on page 2 the next link is disabled with down held at 2.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        int requestedPage = page;
        if (page <=0)
            page = 1;

        DataTable dt = dd;
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = dt.DefaultView;
        ps.AllowPaging = true;
        ps.PageSize = 10; //分页数

        ps.CurrentPageIndex = page - 1;
        gvJob.DataSource = ps;
        gvJob.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();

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
        // Selects the requested number before clamping, not the clamped page.
        DropDownList1.SelectedValue = requestedPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("ResumeManage.aspx?Currentpage=" + DropDownList1.SelectedValue);
    }

    protected string GetUname(string uid, string jid)
    {

        // Both IDs go through DataConverter.CLng before they are placed in the ShowVideo.aspx
        // link, and the user name is HTML-encoded before it becomes the link text.
        return "<a href='ShowVideo.aspx?uID=" + DataConverter.CLng(uid) + "&jid=" + DataConverter.CLng(jid) + "'>" + Server.HtmlEncode(buser.GetUserByUserID(DataConverter.CLng(uid)).UserName) + "</a>";
    }
    protected string GetJob(string jid)
    {

        // Returns the Jname of the job record that GetSelect loads for the converted ID.
        return bvj.GetSelect(DataConverter.CLng(jid)).Jname;
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        LinkButton A = (LinkButton)sender;
        GridViewRow myrow = (GridViewRow)A.NamingContainer;
        // The button's NamingContainer gives its grid row, and that row's data key identifies the
        // resume record.
        string id = gvJob.DataKeys[myrow.RowIndex].Value.ToString();

        M_VResume mi = vll.GetSelect(DataConverter.CLng(id));
        M_Vinvite mn = new M_Vinvite();
        mn.ComapnyID = mi.ComapnyID;
        mn.UserID = mi.UserID;
        mn.JobID = mi.JobID;
        mn.Mtime = System.DateTime.Now;
        mn.SendVideoUrl = mi.SendVideoUrl;
        // The invitation is inserted before the resume is deleted, so if GetInsert throws, the
        // resume row is kept.
        bv.GetInsert(mn);
        vll.GetDelete(mi.Mid);
        // The script shows an alert and then reloads ResumeManage.aspx without an id value, which
        // lists resumes again.
        Response.Write("<script>alert('已经发出您的邀请！');location.href='ResumeManage.aspx'</script>");
    }


    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        LinkButton A = (LinkButton)sender;
        GridViewRow myrow = (GridViewRow)A.NamingContainer;
        string id = gvJob.DataKeys[myrow.RowIndex].Value.ToString();
        // Removes the resume record named by the clicked row's data key.
        vll.GetDelete(DataConverter.CLng(id));
    }

    protected bool GetE(string uid, string jid)
    {
        // Returns false when an invitation already exists for this job and user. Returns true when
        // none is found or the query returns null.
        DataTable dt = bv.Select_Where(" JobID=" + DataConverter.CLng(jid) + " and UserID=" + DataConverter.CLng(uid), " * ", "");
        if (dt != null && dt.Rows.Count > 0)
        {
            return false;
        }
        return true;
    }
}

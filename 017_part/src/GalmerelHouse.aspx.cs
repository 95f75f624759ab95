/*
 * Admin page that lists approved video rooms (Ristrue=1, newest Rid first) ten per page and acts
 * on one room when menu and id arrive in the query string. The actions open and close set Expires
 * to 1 or 0, and del deletes the room. The action reok moves the room back to the applications
 * table by copying it into a new M_VideoHouseApply and deleting the room. Each action writes a
 * script that alerts and then loads a page without the parameters. Bind and the drop-down handler
 * follow the same paging scheme as the other list pages.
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


public partial class CN_galmerel_Content_GalmerelHouse : System.Web.UI.Page
{
    B_Admin badmin = new B_Admin();
    B_VideoHouse bnvh = new B_VideoHouse();
    M_VideoHouse mnvh = new M_VideoHouse();
    B_VideoHouseApply yll = new B_VideoHouseApply();
    B_VJobInfo Jll = new B_VJobInfo();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Login is checked with B_Admin.CheckIsLogin rather than the B_User check used by the
        // company pages.
        badmin.CheckIsLogin();

        if (!IsPostBack)
        {
            if (Request.QueryString["menu"] != null)
            {
                string Rid = Request.QueryString["id"];
                string menu = Request.QueryString["menu"];
                // The room is loaded before the menu value is examined, so every action, including
                // reok, works on this one snapshot.
                M_VideoHouse mvhinfo = bnvh.GetSelect(DataConverter.CLng(Rid));
                switch (menu)
                {
                    case "open":
                        mvhinfo.Expires = 1;//0过期1没过期
                        bnvh.GetUpdate(mvhinfo);
                        Response.Write("<script>alert('开启成功');location.href='GalmerelHouse.aspx';</script>");
                        break;
                    case "close":
                        mvhinfo.Expires = 0;//0过期1没过期
                        bnvh.GetUpdate(mvhinfo);
                        Response.Write("<script>alert('关闭成功');location.href='GalmerelHouse.aspx';</script>");
                        break;

                    case "del":
                        bnvh.GetDelete(mvhinfo.Rid);
                        Response.Write("<script>alert('删除成功');location.href='GalmerelHouse.aspx';</script>");
                        break;

                }
                // The switch has no case for reok, so only this block runs for it.
                if (menu == "reok")
                {
                    M_VideoHouseApply miva = new M_VideoHouseApply();
                    miva.Addtime = mvhinfo.Addtime;
                    miva.ComapnyID = mvhinfo.ComapnyID;
                    // The copied application starts with Expires and Ristrue both 0 instead of the
                    // room's values; the other fields are copied unchanged.
                    miva.Expires = 0;
                    miva.Ristrue = 0;
                    miva.RJob = mvhinfo.RJob;
                    miva.RMaxSize = mvhinfo.RMaxSize;
                    miva.RMinSize = mvhinfo.RMinSize;
                    miva.Rname = mvhinfo.Rname;
                    miva.Dredgetime = mvhinfo.Dredgetime;
                    miva.Rusernum = mvhinfo.Rusernum;
                    yll.GetInsert(miva);
                    // Deletion comes after the insert, so an exception from GetInsert leaves the
                    // room in place.
                    bnvh.GetDelete(DataConverter.CLng(Rid));
                    Response.Write("<script>alert('取消审核成功!');location.href='VideoHouseVerify.aspx';</script>");
                }

            }
            // The list is rebuilt after any action, even though the written script then sends the
            // browser to another URL.
            DataTable dt = null;

            dt = bnvh.Select_Where("Ristrue=1", "*", "Rid desc");
            if (dt != null)
            {
                Bind(dt);
            }
        }
    }
    protected string Getbotton(string rid)
    {
        int ID = DataConverter.CLng(rid);
        // The link offers the opposite of the current state: Expires 1 shows the close link, and
        // any other value shows the open link.
        if (bnvh.GetSelect(ID).Expires == 1)
        {
            return "<a href=\"GalmerelHouse.aspx?menu=close&id=" + rid + "\">关闭</a>&nbsp;&nbsp;";
        }
        else
            return "<a href=\"GalmerelHouse.aspx?menu=open&id=" + rid + "\" >开启</a>&nbsp;&nbsp;";
    }
    protected string Getjobname(string jobid)
    {
        int jid = DataConverter.CLng(jobid);
        M_VJobInfo minfo = Jll.GetSelect(jid);
        return minfo.Jname;
    }

    private void Bind(DataTable dd)
    {
        int CurrentPage, SelectPage, i;
        string ddlPages = Request.Form["DropDownList1"];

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

        // Example: 10 rows fit on one page. On page 1, Downpagenum is clamped to 1 and Perpage is
        // 0, so both the next and previous links are disabled.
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
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + Perpage.ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + Downpagenum.ToString() + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + Endpagenum.ToString() + ">尾页</a>";
        Nowpage.Text = (CurrentPage).ToString();
        PageSize.Text = totalPages.ToString();
        pagess.Text = objPage.PageSize.ToString();
        // Page numbers are added only on the first request; on postbacks the list keeps its items
        // from view state.
        if (!this.Page.IsPostBack)
        {
            for (i = 1; i <= totalPages; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = SelectPage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("GalmerelHouse.aspx?Currentpage=" + this.DropDownList1.SelectedValue);
    }
}

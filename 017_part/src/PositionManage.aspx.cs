/*
 * Shows the logged-in user's job postings (B_VJobInfo rows whose JSclass is their UserID, newest
 * Jid first) ten per page, and deletes one when menu=del and ID are in the query string. Unlike
 * the room list pages, Page_Load runs the delete check and Bind on every request, postbacks
 * included. Getroom reports for each posting whether any video room references it through RJob.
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
using EvreTix.Model;
using EvreTix.BLL;


public partial class CN_galmerel_Position_PositionManage : System.Web.UI.Page
{
    B_User buser = new B_User();
    B_VJobInfo vll = new B_VJobInfo();
    M_VJobInfo vinfo = new M_VJobInfo();
    B_VideoInfo ill = new B_VideoInfo();
    M_VideoInfo iinfo = new M_VideoInfo();
    B_VideoHouseApply vpp = new B_VideoHouseApply();
    B_VideoHouse hll = new B_VideoHouse();
    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = EvreTix.Components.SiteConfig.SiteInfo.SiteName;
        M_UserInfo muser = buser.GetLogin();
        if (muser.IsNull)
        {

            // A single-argument Response.Redirect ends the request, so a visitor with no login
            // never reaches the delete or list code.
            Response.Redirect("Login.aspx");
        }
        else
        {

            LblUserName.Text = muser.UserName;
        }

        if (Request.QueryString["menu"] != null)
        {
            string menu = Request.QueryString["menu"];

            switch (menu)
            {
                case "del":
                    int did = DataConverter.CLng(Request.QueryString["ID"]);

                    // Only the posting's owner can delete it; JSclass holds the owner's UserID, as
                    // set when the posting is saved on the add page.
                    if (vll.GetSelect(did).JSclass == muser.UserID)
                    {
                        vll.GetDelete(did);
                        // Room applications whose RJob is this posting are removed with it; rows
                        // in B_VideoHouse are not touched here.
                        vpp.Delete_Where("RJob=" + did + "");
                    }

                    break;

            }

        }

        int bid = buser.GetLogin().UserID;
        DataTable dt = vll.Select_Where(" JSclass=" + bid + "", "*", "Jid desc");
        Bind(dt);
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Response.Redirect("PositionManage.aspx?Currentpage=" + this.DropDownList1.SelectedValue);
    }
    public string Getroom(string pid)
    {

        DataTable dt = hll.Select_Where("RJob=" + DataConverter.CLng(pid) + "", "*", "");
        // Any matching row gives the created text, no rows give the not-created text, and a null
        // table gives an empty string.
        if (dt != null)
        {
            if (dt.Rows.Count > 0)
            {
                return "已创建房间";
            }
            else
                return "未创建房间";
        }
        else
            return "";
    }
    private void Bind(DataTable dd)
    {
        int CurrentPage, SelectPage, i;
        string ddlPages = Request.Form["DropDownList1"];

        // The posted drop-down value takes priority over CurrentPage from the query. With neither
        // present, Convert.ToInt32(null) is 0 and the page becomes 1.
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

        // On the last page, the next number is held at totalPages and Downpage is disabled.
        // Perpage is floored at 0, and Nextpage, which carries the previous-page link, is disabled
        // on page 1.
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

        if (!this.Page.IsPostBack)
        {
            for (i = 1; i <= totalPages; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
        DropDownList1.SelectedValue = SelectPage.ToString();
    }
}

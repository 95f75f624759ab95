/*
 * Lists classes from muclass fifteen per page, highest cl_Num first. Classes are deleted either
 * singly through menu=del with an ID in the query string, or in bulk through the checked Item
 * values posted to Button3_Click. Each delete path redirects back here. Page_list runs on every
 * load, postbacks included, and GetPname turns a product id into that product's p_Name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Flex_ClassManage : System.Web.UI.Page
{
    protected B_MuClass muclass = new B_MuClass();
    protected B_MuProduct pll = new B_MuProduct();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // The delete runs before the list is built. The redirect drops menu and ID from the URL,
        // so a refresh does not repeat the delete.
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "del")
        {
            int id = DataConverter.CLng(Request.QueryString["ID"]);
            muclass.GetDelete(id);
            Response.Redirect("ClassManage.aspx");
        }
        DataTable dt = muclass.Select_Where("1=1", "*", "cl_Num desc");
        Page_list(dt, "cl_Num desc");

    }

    public string GetPname(object pclass)
    {
        int pid=DataConverter.CLng(pclass);

        return pll.GetSelect(pid).p_Name;
    }

    public void Page_list(DataTable Cll, string order)
    {
        int pageindex;
        int pages = 0;
        // A posted DropDownList1 value takes precedence over the CurrentPage query value. A
        // missing query value converts to 0.
        if (Request.Form["DropDownList1"] != null)
        {
            pages = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            pages = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        pageindex = pages;

        // Page numbers here start at 1, so 0 or less, as sent by the first-page link, means page
        // 1.
        if (pageindex <= 0)
        {
            pageindex = 1;
        }
        System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();
        Cll.DefaultView.Sort = order;
        pds.DataSource = Cll.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 15;
        // PagedDataSource counts pages from 0, so page 3 becomes index 2.
        pds.CurrentPageIndex = pageindex - 1;

        Repeater1.DataSource = pds;
        Repeater1.DataBind();

        Allnum.Text = Cll.DefaultView.Count.ToString();
        int totalpage = pds.PageCount;
        int nowpage = pds.CurrentPageIndex;
        int upndex = pageindex - 1;
        int nextndex = pageindex + 1;
        int endindex = totalpage;
        // With 40 rows and 15 per page there are 3 pages. On page 3, nextndex would be 4, so it is
        // held at 3 and Downpage is disabled.
        if (totalpage <= pageindex)
        {
            nextndex = totalpage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage carries the link to pageindex - 1, the previous page. On page 1 that link
        // points to 0 and is disabled.
        if (upndex <= 0)
        {
            upndex = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + (upndex).ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + (nextndex).ToString() + ">下一页</a>"; ;
        Endpage.Text = "<a href=?Currentpage=" + (endindex).ToString() + ">尾页</a>";
        Nowpage.Text = (pageindex).ToString();
        PageSize.Text = totalpage.ToString();
        pagess.Text = pds.PageSize.ToString();
        // Page numbers are added only on first load, so postbacks do not add them a second time.
        if (!this.Page.IsPostBack)
        {
            for (int i = 1; i <= totalpage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string id;
        // Checkboxes sharing the name Item post as one comma-separated string, which is split so
        // each id is deleted in turn.
        id = Request.Form["Item"];
        if (!string.IsNullOrEmpty(id))
        {
            int delid;
            string s = id;
            string[] s1 = s.Split(',');
            foreach (string s2 in s1)
            {
                delid = DataConverter.CLng(s2.ToString());
                muclass.GetDelete(delid);
            }
            Response.Redirect("ClassManage.aspx");
        }
    }
}

/*
 * Lists templates fifteen per page, highest Mu_Num first, and deletes them singly through menu=del
 * with an id or in bulk from the posted Item values. It also supplies helpers that turn stored ids
 * into class and product names. Getaction uses the template's product to decide whether a row
 * offers a link to AddItempage.aspx for that template. Unlike the class and product lists, this
 * list is built only on first load.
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

public partial class manage_Flex_FlexTemplate : System.Web.UI.Page
{
    protected B_MuTemp tll = new B_MuTemp();
    protected B_MuClass cll = new B_MuClass();
    protected B_MuProduct pll = new B_MuProduct();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "del")
        {
            // The delete runs before listing, and the redirect clears the query so a refresh does
            // not delete again.
            int id = DataConverter.CLng(Request.QueryString["id"]);
            tll.GetDelete(id);
            Response.Redirect("FlexTemplate.aspx");
        }
        if (!IsPostBack)
        {
            DataTable dt = tll.Select_All();
            Page_list(dt, "Mu_Num desc");
        }
    }
    protected string GetClass(object Mu_Class)
    {
        int cid=DataConverter.CLng(Mu_Class);

        return cll.GetSelect(cid).cl_Name;
    }
    protected string GetPClass(object Mu_PClass)
    {
        int cid = DataConverter.CLng(Mu_PClass);

        return pll.GetSelect(cid).p_Name;
    }
    public void Page_list(DataTable Cll, string order)
    {
        int pageindex;
        int pages = 0;
        // Same paging as the class list: a posted DropDownList1 value first, then CurrentPage,
        // with 0 or less meaning page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            pages = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            pages = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        pageindex = pages;

        if (pageindex <= 0)
        {
            pageindex = 1;
        }
        System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();
        Cll.DefaultView.Sort = order;
        pds.DataSource = Cll.DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 15;
        // The index starts at 0, so page 2 shows rows 16 to 30 of the sorted view.
        pds.CurrentPageIndex = pageindex - 1;

        Repeater1.DataSource = pds;
        Repeater1.DataBind();

        Allnum.Text = Cll.DefaultView.Count.ToString();
        int totalpage = pds.PageCount;
        int nowpage = pds.CurrentPageIndex;
        int upndex = pageindex - 1;
        int nextndex = pageindex + 1;
        int endindex = totalpage;
        // On or past the last page, the next link is held at the last page and disabled.
        if (totalpage <= pageindex)
        {
            nextndex = totalpage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // On page 1 the previous link points to 0 and is disabled.
        if (upndex <= 0)
        {
            upndex = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The first-page link sends 0, which the check above turns into page 1.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + (upndex).ToString() + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + (nextndex).ToString() + ">下一页</a>"; ;
        Endpage.Text = "<a href=?Currentpage=" + (endindex).ToString() + ">尾页</a>";
        Nowpage.Text = (pageindex).ToString();
        PageSize.Text = totalpage.ToString();
        pagess.Text = pds.PageSize.ToString();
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
        id = Request.Form["Item"];
        // Item arrives as one comma-separated string of checked ids, and each id is deleted before
        // the redirect.
        if (!string.IsNullOrEmpty(id))
        {
            int delid;
            string s = id;
            string[] s1 = s.Split(',');
            foreach (string s2 in s1)
            {
                delid = DataConverter.CLng(s2.ToString());
                tll.GetDelete(delid);
            }
            Response.Redirect("FlexTemplate.aspx");
        }
    }
    protected string Getaction(object id)
    {
        // The template's Mu_PClass names its product, and that product's p_Type and p_DoublePage
        // decide the link.
        int pid=tll.GetSelect(DataConverter.CLng(id)).Mu_PClass;
        int dopeg = pll.GetSelect(pid).p_DoublePage;
        int typename = pll.GetSelect(pid).p_Type;
        // Products of type 1 always get the link. Other types get it only when p_DoublePage is 3;
        // a product with p_Type 2 and p_DoublePage 2, for example, gets an empty string.
        if (typename == 1)
        {
            // AddItempage reads this value as ID, which matches because query keys are compared
            // without regard to case.
            return "<a href=\"AddItempage.aspx?id=" + id.ToString() + "\">添加页面</a>";
        }
        else if (dopeg == 3)
        {
            return "<a href=\"AddItempage.aspx?id=" + id.ToString() + "\">添加页面</a>";
        }
        else { return ""; }
    }
}

/*
 * Lists products fifteen per page, highest p_num first. Products are removed either singly through
 * menu=del with an ID or in bulk from the checked Item values posted to Button3_Click. Getclass
 * maps a stored number to a display label. Page_list runs on every load, so after a single delete
 * the list is still built and rendered along with the alert script.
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

public partial class manage_Flex_ProteatManage : System.Web.UI.Page
{
    protected B_MuProduct pll = new B_MuProduct();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        string menu;
        int id;
        if (Request.QueryString["menu"] != null)
        {
            menu = Request.QueryString["menu"].ToString();
            id = DataConverter.CLng(Request.QueryString["ID"]);
            // The alert script is written only when GetDelete reports success. A failed delete, or
            // any other menu value, falls through to the normal list.
            if (menu == "del" && pll.GetDelete(id))
            {
                Response.Write("<script>alert('删除成功!');location.href='ProteatManage.aspx';</script>");
            }
        }
        // The list is built on every request, postbacks included.
        DataTable dt = pll.Select_All();
        Page_list(dt, "p_num desc");
    }

    /// <summary>
    /// 1, 2 and 3 map to fixed labels, and any other value yields an empty string.
    /// </summary>
    public string Getclass(object classids)
    {
        int itp = DataConverter.CLng(classids);

        string classid;
        switch (itp)
        {
            case 1:
                classid = "像册类";
                break;
            case 2:
                classid = "礼品类";
                break;
            case 3:
                classid = "其他类";
                break;
            default:
                classid = "";
                break;
        }
        return classid;
    }


    public void Page_list(DataTable Cll, string order)
    {
        int pageindex;
        int pages = 0;
        // A posted DropDownList1 value takes precedence over CurrentPage, and a missing query
        // value converts to 0, which means page 1.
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
        // Page numbers start at 1 while PagedDataSource starts at 0, hence the minus one.
        pds.CurrentPageIndex = pageindex - 1;

        Repeater1.DataSource = pds;
        Repeater1.DataBind();

        Allnum.Text = Cll.DefaultView.Count.ToString();
        int totalpage = pds.PageCount;
        int nowpage = pds.CurrentPageIndex;
        int upndex = pageindex - 1;
        int nextndex = pageindex + 1;
        int endindex = totalpage;
        // With 31 rows there are 3 pages of 15, 15 and 1 rows. On page 3 the next link stays at 3
        // and is disabled.
        if (totalpage <= pageindex)
        {
            nextndex = totalpage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage holds the previous-page link, which is disabled on page 1.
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
        // The page list is filled once on first load so postbacks do not duplicate it.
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
        // The checked Item values arrive comma-joined, and each product id is deleted before
        // returning to the list.
        if (!string.IsNullOrEmpty(id))
        {
            int delid;
            string s = id;
            string[] s1 = s.Split(',');
            foreach (string s2 in s1)
            {
                delid = DataConverter.CLng(s2.ToString());
                pll.GetDelete(delid);
            }
            Response.Redirect("ProteatManage.aspx");
        }
    }
}

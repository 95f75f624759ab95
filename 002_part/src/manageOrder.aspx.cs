/*
 * Lists the rows returned by B_WapOrder.GetMain for one node, in pages of 12. The paging works the
 * same way as the article list: Page_Load checks the node id, optionally deletes the row given by
 * oid, stores the node in HiddenNode, and then calls Bind. Bind builds its pager links from
 * HiddenNode, so the field must be set first. getTit, getUbbType and getPostion format column
 * values for the grid.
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

public partial class manage_WAP_manageOrder : System.Web.UI.Page
{
    B_WapOrder wp = new B_WapOrder();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            string nodeid = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "-1" : Request.QueryString["nodeid"].ToString();
            if (nodeid == "-1")
            {
                function.WriteErrMsg("非法操作");
            }

            string menu = Request.QueryString["menu"];
            if (menu == "del")
            {
                // Converting to int first means only a number is put into the condition string. A
                // missing oid throws when ToString is called on null, and non-numeric text throws
                // FormatException.
                int oid = Convert.ToInt32(Request.QueryString["oid"].ToString());
                // The delete runs before GetMain, so the removed row is not in the list bound
                // below.
                wp.Delete_Where(" O_ID=" + oid);
            }
            HiddenNode.Value = nodeid;
            DataTable dtpic = wp.GetMain(nodeid, 4);
            Bind(dtpic);
        }
    }

    private void Bind(DataTable dd)
    {
        int page;
        // The posted dropdown value takes priority over CurrentPage. A missing value converts to 0
        // and becomes page 1.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        if (page <= 0)
        {
            page = 1;
        }
        DataTable dt = dd;
        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = dt.DefaultView;
        objPds.AllowPaging = true;
        objPds.PageSize = 12;
        // Pages are 1-based here, but the PagedDataSource index starts at 0.
        objPds.CurrentPageIndex = page - 1;
        gvCard.DataSource = objPds;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        int intPageCount = objPds.PageCount;
        int por = page - 1;
        int next = page + 1;
        int pall = intPageCount;

        // For example, 25 rows make 3 pages: on page 2, por is 1 and next is 3, so both links are
        // enabled. On page 3, next stays 3 and Downpage, the next-page link, is disabled.
        if (intPageCount <= page)
        {
            next = intPageCount; Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }



        // On the first page, Nextpage, which carries the previous-page link, is disabled.
        if (por <= 0)
        {
            por = 0; Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }


        // The first-page link passes Currentpage=0, which Bind raises to page 1.
        Toppage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + por + ">上一页</a>";
        Downpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + next + ">下一页</a>";
        Endpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + pall + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = intPageCount.ToString();
        pagess.Text = objPds.PageSize.ToString();
        if (!this.Page.IsPostBack)
        {
            // The page numbers are added only on first load, so the list is not duplicated.
            for (int i = 1; i <= intPageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());

            }

        }

    }
    /// <summary>
    /// Returns the value's text unchanged; a null value throws.
    /// </summary>
    public string getTit(object omore)
    {
        string ss = omore.ToString();
        return ss;
   
    }
    /// <summary>
    /// Type 1 is a column, 2 is a UBB tag and 3 is a wml tag; any other value gives the error text.
    /// </summary>
    public string getUbbType(object omore)
    {
        int a = DataConverter.CLng(omore);
        switch (a)
        {
            case 1: return "栏目";
            case 2: return "UBB标签";
            case 3: return "wml标签";
            default: return "错误";
        }

    }
    /// <summary>
    /// Position 1 is top, 2 is middle and 3 is bottom; any other value gives the error text.
    /// </summary>
    public string getPostion(object omore)
    {
        int a = DataConverter.CLng(omore);
        switch (a)
        {
            case 1: return "顶部";
            case 2: return "中部";
            case 3: return "底部";
            default: return "错误";
        }

    }
    protected void Button3_Click1(object sender, EventArgs e)
    {

        
    }

}

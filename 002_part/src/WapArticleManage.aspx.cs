/*
 * Lists the WAP articles of one node in pages of 12 rows. On first load it resolves the node id,
 * mapping 0 to the node returned by GetMinNode. If menu=del it deletes the article named by aid.
 * It then stores the node in HiddenNode before Bind runs, because Bind builds its pager links from
 * that field. getTopType and getState turn stored flags into labels for the grid. Button3_Click1
 * deletes every article whose checkbox was posted.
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

public partial class manage_WAP_WapArticleManage : System.Web.UI.Page
{
    B_WapArticle bw = new B_WapArticle();
    B_WapNode wn = new B_WapNode();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string nodeid = string.IsNullOrEmpty(Request.QueryString["nodeid"]) ? "-1" : Request.QueryString["nodeid"].ToString();
            if (nodeid == "-1")
            {
                function.WriteErrMsg("非法操作");
            }
            // A nodeid of "0" stands for the node returned by GetMinNode, so links that use
            // nodeid=0 still open a real node.
            if (nodeid == "0")
            {
                nodeid = wn.GetMinNode().ToString();

            }
            string menu = Request.QueryString["menu"];
            if (menu == "del")
            {
                int oid = DataConverter.CLng(Request.QueryString["aid"]);
                // Deleting before the query means the removed article is already gone from the
                // list bound below.
                bw.GetDelete(oid);
            }
            HiddenNode.Value = nodeid;
            DataTable dtpic = bw.SelectGetNode(nodeid, -1);
            Bind(dtpic);
        }
    }

    private void Bind(DataTable dd)
    {
        int page;
        // A posted dropdown page wins over the query string. A missing CurrentPage gives
        // Convert.ToInt32(null) = 0, which is raised to page 1; non-numeric text throws.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"])  ;
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"])  ;
        }

        if (page <= 0)
        {
            page = 1;
        }
        DataTable dt =dd;  
        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = dt.DefaultView;
        objPds.AllowPaging = true;
        objPds.PageSize = 12;
        // PagedDataSource uses a 0-based index, so page 1 is index 0.
        objPds.CurrentPageIndex = page - 1;
        gvCard.DataSource = objPds;
        gvCard.DataBind();
        Allnum.Text = dt.DefaultView.Count.ToString();
        int intPageCount = objPds.PageCount;
        int por = page - 1;
        int next = page + 1;
        int pall = intPageCount;

        // Nextpage holds the previous-page link and Downpage the next-page link. For example, 30
        // rows make 3 pages: on page 3, next is capped at 3 and Downpage is disabled. On page 1,
        // por is 0 and Nextpage is disabled.
        if (intPageCount <= page)
        {
            next = intPageCount; Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }



        if (por <= 0)
        {
            por = 0; Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }


        // QueryString lookups ignore case, so Currentpage here is read back as CurrentPage. The
        // value 0 used for the first page is then raised to 1.
        Toppage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=0>首页</a>";
        Nextpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + por + ">上一页</a>";
        Downpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + next + ">下一页</a>";
        Endpage.Text = "<a href=?nodeid=" + HiddenNode.Value + "&Currentpage=" + pall + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = intPageCount.ToString();
        pagess.Text = objPds.PageSize.ToString();
        if (!this.Page.IsPostBack)
        {
            // Page numbers 1 to the page count are added only on first load, so a postback does
            // not add them again.
            for (int i = 1; i <= intPageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());

            }

        }

    }
    /// <summary>
    /// Maps the top flag to a label: 0 gives plain "否", 1 gives red "是", and anything else gives
    /// the error text.
    /// </summary>
    public string getTopType(object omore)
    {
        int a = DataConverter.CLng(omore);
        switch (a)
        {
            case 0: return "否";
            case 1: return "<span style=\"color:Red;\">是</span>";
            default: return "错误";
        }

    }
    /// <summary>
    /// Maps the rate level to a label: 1 gives the plain label, 2 and 3 give red labels, and
    /// anything else gives the error text.
    /// </summary>
    public string getState(object omore)
    {
        int a = DataConverter.CLng(omore);
        switch (a)
        {
            case 1: return "普通";
            case 2: return "<span style=\"color:Red;\">推荐</span>";
            case 3: return "<span style=\"color:Red;\">精品</span>";
            default: return "错误";
        }

    }
    protected void Button3_Click1(object sender, EventArgs e)
    {

        string deid = Request.Form["Item"];
        // Item holds the comma-joined ids of the checked rows. TrueForAll stops at the first
        // failed delete, so later ids are not tried while earlier deletions stay. An empty
        // selection goes straight to the failure message.
        if (!string.IsNullOrEmpty(deid) && Array.TrueForAll(deid.Split(','), id => bw.GetDelete(DataConverter.CLng(id))))
        {
            Response.Write("<script language=javascript> alert('批量删除成功！');location.href='WapArticleManage.aspx?nodeid=0';</script>");
        }
        else
        {
            Response.Write("<script language=javascript>alert('批量删除失败!请选择您要删除的数据');location.href='WapArticleManage.aspx?';</script>");
        }
    }
}

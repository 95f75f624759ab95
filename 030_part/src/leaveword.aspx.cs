/*
 * Lists guestbook messages, either all of them or those of one category, lets a visitor search
 * them and posts new top-level messages. Page_Load reads CateID from the query string and builds
 * the category links. It then shows either a category dropdown (for all messages) or a fixed
 * category label, stores the category in HdnCateID, fetches the matching messages and hands them
 * to Bind. Bind pages any table ten rows at a time into the GridView and fills the first,
 * previous, next and last links and the page dropdown. Paging, search and posting all reuse
 * HdnCateID or the query-string CateID to stay in the same category.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public class BBS_leaveword : System.Web.UI.Page
{
    protected Literal LitCate;
    protected Repeater Repeater1;
    protected TextBox txtID;
    protected TextBox txtName;
    protected Button Button1;
    protected GridView Gdv;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;
    protected Literal LTitle;
    protected DropDownList DDLCate;
    protected HtmlGenericControl UCate;
    protected Label LblCateName;
    protected HtmlGenericControl TCateName;
    protected TextBox TxtTTitle;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected HiddenField TxtTContent;
    protected TextBox FilePicPath;
    protected HiddenField HdnCateID;
    protected Button EBtnSubmit;
    protected HtmlForm form1;

    B_User buser = new B_User();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // A missing CateID becomes 0, which below means all categories.
            int CateID = string.IsNullOrEmpty(base.Request.QueryString["CateID"]) ? 0 : DataConverter.CLng(base.Request.QueryString["CateID"]);
            DataTable dt = B_GuestBook.GetAllCate();
            string FirstTag = "";
            string FirstCate = "";
            IList<string> SortList = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                // FirstTag is never changed inside the loop, so this test holds for every row and
                // each category adds one link to SortList.
                if (string.IsNullOrEmpty(FirstTag))
                {
                    FirstCate = "<a href=\"Default.aspx?CateID=" + dr["CateID"].ToString() + "\">" + dr["CateName"].ToString() + "</a>";
                    SortList.Add(FirstCate);
                }
            }
            this.Repeater1.DataSource = SortList;
            this.Repeater1.DataBind();
            // A CateID of 0 or less shows all messages and lets the user pick a category for a new
            // post; otherwise the category is fixed and shown as a label.
            if (CateID <= 0)
            {
                FirstTag = FirstTag + " <b>当前分类：</b>全部留言";
                this.HdnCateID.Value = "0";
                this.DDLCate.DataSource = dt;
                this.DDLCate.DataTextField = "CateName";
                this.DDLCate.DataValueField = "CateID";
                this.DDLCate.DataBind();
                this.UCate.Style["display"] = "";
                this.TCateName.Style["display"] = "none";
            }
            else
            {
                M_GuestBookCate model = B_GuestBook.GetCate(CateID);
                // For an unknown category, HdnCateID and both panels are left as they are in the
                // markup.
                if (!model.IsNull)
                {
                    FirstTag = FirstTag + "<b>当前分类：</b>" + model.CateName;
                    this.HdnCateID.Value = CateID.ToString();
                    this.UCate.Style["display"] = "none";
                    this.LblCateName.Text = model.CateName;
                    this.TCateName.Style["display"] = "";
                }
            }
            this.LitCate.Text = FirstTag;
            DataTable dd = new DataTable();
            // Reads back the stored category so that the same rule, 0 meaning all, picks which
            // list to fetch.
            int LCateID = DataConverter.CLng(HdnCateID.Value);
            if (LCateID == 0)
            {
                dd = B_GuestBook.GetTipsAll();
            }
            else
            {
                dd = B_GuestBook.GetAllTips(LCateID);
            }
            if (dd != null)
            {
                this.Bind(dd);
            }
        }
    }
    /// <summary>
    /// Re-fetches with the same category rule as Page_Load; Bind then takes its page from the
    /// posted dropdown or the query string.
    /// </summary>
    protected void Egv_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.Gdv.PageIndex = e.NewPageIndex;
        DataTable dd = new DataTable();
        int CateID = DataConverter.CLng(HdnCateID.Value);
        if (CateID == 0)
        {
            dd = B_GuestBook.GetTipsAll();
        }
        else
        {
            dd = B_GuestBook.GetAllTips(CateID);
        }
        if (dd != null)
        {
            this.Bind(dd);
        }
    }
    public String GetCate(string CateID)
    {
        // Returns the name of the category for a numeric CateID string.
        string str = B_GuestBook.GetCate(DataConverter.CLng(CateID)).CateName;
        return str;
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            int NeedLog = 1;
            M_GuestBook model = new M_GuestBook();
            model.GID = 0;
            // With HdnCateID at 0, the display style that Page_Load set tells which panel was
            // shown: if TCateName is hidden the dropdown choice is used, otherwise the
            // query-string CateID.
            if (DataConverter.CLng(HdnCateID.Value) == 0)
            {
                if (this.TCateName.Style["display"] == "none")
                {
                    model.CateID = DataConverter.CLng(DDLCate.SelectedValue);
                }
                else
                {
                    model.CateID = DataConverter.CLng(Request.QueryString["CateID"]);
                }
            }
            else
            {
                model.CateID = DataConverter.CLng(HdnCateID.Value);
            }
            // The chosen category's NeedLog decides whether posting needs a login; with 1 the
            // logged-in user's ID is recorded.
            NeedLog = B_GuestBook.GetCate(model.CateID).NeedLog;
            if (NeedLog == 1)
            {
                if (this.buser.CheckLogin())
                {
                    model.UserID = DataConverter.CLng(this.buser.GetLogin().UserID);
                }
                else
                {
                    this.Response.Write("<script>alert('登陆后才能发表留言！');location.href='/User/Login.aspx';</script>");
                    // Ends the response after the redirect script, so an anonymous post to such a
                    // category is not saved.
                    this.Response.End();
                }
            }
            // ParentID 0 marks a top-level message rather than a reply.
            model.ParentID = 0;
            model.Title = this.TxtTTitle.Text.Trim();
            model.TContent = this.TxtTContent.Value;
            model.GDate = DateTime.Now;
            string IP;
            IP = "";
            IPAddress[] addressList = Dns.GetHostByName(Dns.GetHostName()).AddressList;
            for (int i = 0; i < addressList.Length; i++)
            {
                IP += addressList[i].ToString();
            }
            // Stores the client address as seen by the request.
            model.IP = this.Request.UserHostAddress;
            // Kept so that the redirect after saving goes to the new message's category.
            int cateid = model.CateID;
            bool flag = B_GuestBook.AddTips(model);
            if (flag)
            {
                Response.Redirect("Default.aspx?CateID=" + cateid.ToString());
            }
        }
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        string strWhere = "";
        if (this.Request.QueryString["CateID"] != null)
        {
            // Each condition starts with " and ", and the ordering clause is appended last.
            strWhere = strWhere + " and CateID=" + DataConverter.CLng(this.Request.QueryString["CateID"]);
        }
        if (this.txtID.Text.Trim() != "")
        {
            // The ID text passes through CLng, so only a number goes into the condition.
            strWhere = strWhere + " and Gid=" + DataConverter.CLng(this.txtID.Text);
        }
        if (this.txtName.Text.Trim() != "")
        {
            // Single quotes in the search text are doubled before it goes inside the quoted LIKE
            // pattern.
            strWhere = strWhere + " and Title like '%" + this.txtName.Text.Replace("'", "''") + "%'";
        }
        strWhere = strWhere + " order by Gid desc";
        DataTable dd = new DataTable();
        dd = B_GuestBook.GetCateWhere(strWhere);
        if (dd != null)
        {
            this.Bind(dd);
        }
    }
    /// <summary>
    /// Shows one page of dd in the GridView and rebuilds every paging control from the page count.
    /// </summary>
    private void Bind(DataTable dd)
    {
        PagedDataSource ds = new PagedDataSource();
        ds.DataSource = dd.DefaultView;
        ds.PageSize = 10;
        int page;
        int selpage = -1;
        // A posted DropDownList1 value wins, but if all rows fit on one page it is forced to 1;
        // without a posted value, CurrentPage from the query string is used, and a missing one
        // converts to 0.
        if (Request.Form["DropDownList1"] != null)
        {
            if (dd.Rows.Count > ds.PageSize)
            {
                selpage = Convert.ToInt32(Request.Form["DropDownList1"]);
            }
            else
            {
                selpage = 1;
            }
        }
        else
        {
            selpage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        page = selpage;
        // Page numbers here are 1-based: 0 or below becomes 1, and CurrentPageIndex is one less.
        if (page <= 0)
        {
            page = 1;
        }
        ds.CurrentPageIndex = page - 1;
        ds.AllowPaging = true;
        this.Gdv.DataSource = ds;
        Gdv.DataKeyNames = new string[] { "GID" };
        Gdv.DataBind();
        int ccu;
        int cus;
        int TCateID;
        // For example, page 3 of 5 links previous to 2 and next to 4; on page 1, ccu becomes 0 and
        // Nextpage, the previous link, is disabled; on the last page, cus is set to the grid's
        // page count and Downpage is disabled.
        ccu = page - 1;
        cus = page + 1;
        if (ds.PageCount <= page)
        {
            cus = Gdv.PageCount;
            this.Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (ccu <= 0)
        {
            ccu = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // Every link carries the query-string CateID, so paging stays in the same category.
        TCateID = (string.IsNullOrEmpty(Request.QueryString["CateID"]) ? 0 : DataConverter.CLng(Request.QueryString["CateID"]));
        // The first-page link passes Currentpage=0, which the check above turns into page 1.
        Toppage.Text = "<a href=?Currentpage=" + 0 + "&CateID=" + TCateID + ">首页</a>";
        Nextpage.Text = "<a href=?Currentpage=" + ccu.ToString() + "&CateID=" + TCateID + ">上一页</a>";
        Downpage.Text = "<a href=?Currentpage=" + cus.ToString() + "&CateID=" + TCateID + ">下一页</a>";
        Endpage.Text = "<a href=?Currentpage=" + ds.PageCount.ToString() + "&CateID=" + TCateID + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = ds.PageCount.ToString();
        pagess.Text = ds.PageSize.ToString();
        Allnum.Text = dd.DefaultView.Count.ToString();
        DropDownList1.Items.Clear();
        // One dropdown entry for each page, numbered from 1 to PageCount.
        for (int i = 1; i <= ds.PageCount; i++)
        {
            DropDownList1.Items.Add(new ListItem(i.ToString(), i.ToString()));
        }
        DropDownList1.SelectedValue = selpage.ToString();
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        int TCateID = (string.IsNullOrEmpty(Request.QueryString["CateID"]) ? 0 : DataConverter.CLng(Request.QueryString["CateID"]));
        // Picking a page redirects to Default.aspx with that page and the current category, and
        // Bind then reads it from CurrentPage.
        Response.Redirect("Default.aspx?Currentpage=" + DropDownList1.SelectedValue + "&CateID=" + TCateID);
    }
}

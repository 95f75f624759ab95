/*
 * Adds or edits a user rank, chosen by the type query string, which Page_Load copies into view
 * state with RankID. Add shows an empty form, edit loads the rank named by RankID, and both fill
 * the role list on the first request. The save button reads type back from view state and either
 * inserts a new rank through B_BBS_Ranks or updates the existing one. Every path then redirects to
 * serRank.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_BBS_UserRankAdd : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_BBS_Ranks rank;
    private string type = "";
    /// <summary>
    /// Set only on the edit path of the first request to decide whether to load; Bind and
    /// EditRankBind read RankID from the query string again.
    /// </summary>
    private int RankID;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["type"] != null)
            this.ViewState["type"] = Request.QueryString["type"];
        if (Request.QueryString["RankID"] != null)
            this.ViewState["RankID"] = Request.QueryString["RankID"];

        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            type = this.ViewState["type"].ToString();
            if (type == "add")
            {
                this.lblText.Text = "添加用户等级";
            }
            else if (type == "edit")
            {
                this.lblText.Text = "修改用户等级";
                RankID = Convert.ToInt32(this.ViewState["RankID"].ToString());
                // A RankID of 0 skips loading and leaves the form empty, as on add.
                if (RankID != 0)
                    Bind();
            }
            // Runs for add and edit alike, after Bind has already set the selection in
            // DropDownList1.
            DropBind();
        }
    }
    private void Bind()
    {
        M_BBS_Ranks mrank;
        B_BBS_Ranks brank = new B_BBS_Ranks();
        // RankID is read again from the query string, which postbacks keep, rather than from the
        // field.
        int RankID = Convert.ToInt32(Request.QueryString["RankID"].ToString());
        mrank = brank.GetSelect(RankID);
        this.DropDownList1.SelectedValue = mrank.RoleID.ToString();
        this.PostingCountMin.Text = mrank.PostingCountMin.ToString();
        this.RankName.Text = mrank.RankName.ToString();
    }
    private void DropBind()
    {
        B_BBS_Roles broles = new B_BBS_Roles();
        DropDownList1.DataSource = broles.Select_All();
        DropDownList1.DataTextField = "Name";
        DropDownList1.DataValueField = "RoleID";
        DropDownList1.DataBind();
        ListItem lis = new ListItem();
        lis.Text = "--请选择--";
        // The value -1 marks that no role is chosen; inserting it after DataBind keeps binding
        // from removing it.
        lis.Value = "-1";
        DropDownList1.Items.Insert(0, lis);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        type = this.ViewState["type"].ToString();
        if (type == "add")
        {
            M_BBS_Ranks mrank = new M_BBS_Ranks();
            B_BBS_Ranks brank = new B_BBS_Ranks();
            // The placeholder saves -1 as RoleID, and a blank or non-numeric minimum post count
            // throws FormatException before the insert.
            mrank.RoleID = Convert.ToInt32(this.DropDownList1.SelectedValue.ToString());
            mrank.PostingCountMin = Convert.ToInt32(this.PostingCountMin.Text.ToString());
            mrank.RankName = this.RankName.Text.ToString();
            int result = brank.GetInsert(mrank);
            // Any result above zero counts as success; both outcomes return to serRank.aspx.
            if (result > 0)
            {
                this.Page.RegisterStartupScript("n", "<script>alert('添加成功！');</script>");
                Response.Redirect("serRank.aspx");
            }
            else
            {
                this.Page.RegisterStartupScript("nc", "<script>alert('添加失败！');</script>");
                Response.Redirect("serRank.aspx");
            }
        }
        else if (type == "edit")
        {
            EditRankBind();
        }
        else
        {
            // Any other type returns to the list without saving.
            Response.Redirect("serRank.aspx");
        }
    }

    protected void Button4_Click(object sender, EventArgs e)
    {
        // Leaves for serRank.aspx without saving anything.
        Response.Redirect("serRank.aspx");
    }
    private void EditRankBind()
    {
        int RankID = Convert.ToInt32(Request.QueryString["RankID"].ToString());
        M_BBS_Ranks mrank = new M_BBS_Ranks();
        B_BBS_Ranks brank = new B_BBS_Ranks();
        mrank.RoleID = Convert.ToInt32(this.DropDownList1.SelectedValue.ToString());
        mrank.PostingCountMin = Convert.ToInt32(this.PostingCountMin.Text.ToString());
        mrank.RankName = this.RankName.Text.ToString();
        // The RankID from the query string picks which rank GetUpdate changes.
        mrank.RankID = RankID;
        bool flag = brank.GetUpdate(mrank);
        if (flag)
        {
            this.Page.RegisterStartupScript("a", "<script>alert('修改成功!');</script>");
            Response.Redirect("serRank.aspx");
        }
        else
        {
            this.Page.RegisterStartupScript("a", "<script>alert('修改失败!');</script>");
            Response.Redirect("serRank.aspx");
        }
    }
}

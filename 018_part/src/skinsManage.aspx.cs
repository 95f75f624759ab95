/*
 * Paged admin list of skins with per-row delete and edit commands and a delete-selected button.
 * GetReaterBind loads every skin and binds the ten rows of page CurrentPageNum to Repeater1. It
 * then builds first, previous, next and last links that reload this page with a Currentpage query
 * value. CurrentPageNum is set from that value only on first load; on postbacks it stays 0, so the
 * rebind after a delete shows the first page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;

public partial class manage_Guild_skinsManage : System.Web.UI.Page
{
    B_Admin admin = new B_Admin();
    B_Game_Skins skin = new B_Game_Skins();
    /// <summary>
    /// Zero-based page index for this request only; it is not kept across postbacks.
    /// </summary>
    int CurrentPageNum;
    protected void Page_Load(object sender, EventArgs e)
    {
        //验证是否登陆
        admin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            if (Request.QueryString["Currentpage"] != null)
            {
                CurrentPageNum = Convert.ToInt32(Request.QueryString["Currentpage"]);
            }
            GetReaterBind();
        }
    }
    protected void CheckBox2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control c = item.FindControl("item");
            CheckBox check = c as CheckBox;
            if (check != null)
            {
                if (CheckBox2.Checked)
                {
                    check.Checked = true;
                }
                else
                {
                    check.Checked = false;
                }
            }

        }
    }

    //绑定数据
    private void GetReaterBind()
    {
        DataTable dt = skin.GetGameSkinAll();
        if (dt == null)
        {
            panelpage.Visible = false;
        }

        PagedDataSource ds = new PagedDataSource();
        ds.DataSource = dt.DefaultView;
        ds.CurrentPageIndex = CurrentPageNum;
        ds.PageSize = 10;
        // This is read before AllowPaging is switched on, so it is the total row count rather than
        // the rows on the current page.
        int count = ds.Count;

        ds.AllowPaging = true;

        Repeater1.DataSource = ds;
        Repeater1.DataBind();
        int pageCount = ds.PageCount;
        CurrentPageNum = ds.CurrentPageIndex;


        // Example: index 2 of 5 pages gives previous 1, next 3 and last 4.
        int upPage = CurrentPageNum - 1;
        int dnPage = CurrentPageNum + 1;
        int lastPage = pageCount - 1;

        if (CurrentPageNum <= 0)
        {
            upPage = 0;
            RePage.Enabled = false;
        }
        if (CurrentPageNum >= ds.PageCount - 1)
        {
            NextPage.Enabled = false;
            dnPage = CurrentPageNum;
        }


        PageSize.Text = ds.PageSize.ToString();
        PageCount.Text = pageCount.ToString();
        Count.Text = count.ToString();
        CurrentPage.Text = (CurrentPageNum + 1).ToString();
        FirstPage.Text = "<a href=SkinsManage.aspx?Currentpage=" + 0 + ">首页</a>";
        RePage.Text = "<a href=SkinsManage.aspx?Currentpage=" + upPage.ToString() + ">上一页</a>";
        NextPage.Text = "<a href=SkinsManage.aspx?Currentpage=" + dnPage.ToString() + ">下一页</a>";
        EndPage.Text = "<a href=SkinsManage.aspx?Currentpage=" + lastPage.ToString() + ">尾页</a>";

        // Both buttons are re-enabled here, which undoes the earlier disabling. The checks below
        // decide their final state and also replace the link text with plain text.
        RePage.Enabled = true;
        NextPage.Enabled = true;

        // On the first page, the First and Previous entries lose their links; on the last page,
        // Next and Last do. With a single page, all four are disabled.
        if (CurrentPageNum == 0)
        {
            FirstPage.Text = "首页";
            FirstPage.Enabled = false;
        }
        if (CurrentPageNum <= 0)
        {
            RePage.Enabled = false;
            RePage.Text = "上一页";
        }
        if (CurrentPageNum >= ds.PageCount - 1)
        {
            NextPage.Enabled = false;
            NextPage.Text = "下一页";
        }
        if (CurrentPageNum == pageCount - 1)
        {
            EndPage.Enabled = false;
            EndPage.Text = "尾页";
        }
    }




    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // CommandArgument carries the skin ID: Del deletes that skin and rebinds the list, and
        // Edit opens EditSkins.aspx with it.
        int eid = DataConverter.CLng(e.CommandArgument);
        if (e.CommandName == "Del")
        {


            skin.DelGameSkin(DataConverter.CLng(eid));
            GetReaterBind();
        }
        else if (e.CommandName == "Edit")
        {
            Response.Redirect("EditSkins.aspx?id=" + eid);
        }
    }


    // 删除选中内容
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Each row whose item box is ticked has the skin named in LabelHiddenID deleted. Rows
        // missing either control are skipped, and the list is rebound once at the end.
        foreach (RepeaterItem item in Repeater1.Items)
        {
            Control c = item.FindControl("item");
            CheckBox check = c as CheckBox;
            Control c1 = item.FindControl("LabelHiddenID");
            Label label = c1 as Label;

            if (check != null && check.Checked && label != null)
            {
                skin.DelGameSkin(DataConverter.CLng(label.Text));
            }
        }
        GetReaterBind();
    }
}

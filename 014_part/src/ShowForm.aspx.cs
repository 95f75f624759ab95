/*
 * Builds an exhibitor's shop page: contact details, logo, and a product list paged 20 at a time,
 * with add, modify and remove links only for the owner. Page_Load first requires the Installed
 * setting and a login, then handles a delete request. It next looks up the Dutype=1 user whose
 * DuShow equals ShopID. If there is none, it resets the viewer's show-user record and sends the
 * browser back; otherwise it fills the labels and passes the products to Bind. The public helpers
 * return HTML snippets for the product entries.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
using System.Data.SqlClient;

public partial class _3D_ShowForm : System.Web.UI.Page
{

    protected B_CreateHtml htmlBll = new B_CreateHtml();

    protected B_Dinformation info = new B_Dinformation();
    protected B_Duser duserBll = new B_Duser();
    protected B_User bubll = new B_User();
    protected B_DShowUser showUserBll = new B_DShowUser();
    protected B_Admin babll = new B_Admin();
    
    /// <summary>
    /// Set from the ShopID query value and mirrored into Hiddenshopid, which the paging and action
    /// links carry forward.
    /// </summary>
    protected string shopid = "";
    /// <summary>
    /// The shop owner's user name, used to fetch that owner's products.
    /// </summary>
    protected string username = "";

    protected void Page_Load(object sender, EventArgs e)
    {
       

        // Runs before the login check, so an uninstalled site always goes to the installer first.
        CheckInstalled();
        if (bubll.CheckLogin() == false)
        {
            Response.Redirect("Default.aspx");
        }

        string Menu = Request.QueryString["menu"];
        if (Menu == "delete")
        {
            string strMessage = "";
            Int32 strID = DataConverter.CLng(Request.QueryString["id"]);
            M_Products delpro = bp.GetproductByid(strID);
            // The && short-circuits: RealDeleteByID runs only when the product's AddUser equals
            // the logged-in user's name, and any other outcome reports failure.
            Boolean bRetu = delpro.AddUser == bubll.GetLogin().UserName && bp.RealDeleteByID(strID, delpro);
            if (bRetu == true)
            {
                strMessage = "操作成功!";
            }
            else
            {
                strMessage = "操作失败!";
            }
            // The alert returns to the same shop, with the ShopID URL-encoded into the link.
            function.JsAlert(strMessage, "?shopid=" + HttpUtility.UrlEncode(Request.QueryString["ShopID"]));
        }

        if (Request.QueryString["ShopID"] != null)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            shopid = Request.QueryString["ShopID"].ToString();
            Hiddenshopid.Value = shopid;

            // The shop page is driven by the Dutype=1 user record whose DuShow equals the numeric
            // ShopID.
            dt = duserBll.Select_Where(" Dutype=1 and DuShow=" + DataConverter.CLng(shopid), " * ","");

            if (dt.Rows.Count <= 0)
            {
                // No exhibitor: the viewer's show-user record, if present, loses its shop, gets an
                // empty remark and moves 2 units on each axis, for example (10,20) to (12,22). A
                // script alert then goes back one page.
                DataTable dsb = showUserBll.Select_Where("D_ShowUserid=" + bubll.GetLogin().UserID.ToString() + "", "*", "");

                if (dsb.Rows.Count > 0)
                {
                    int did = DataConverter.CLng(dsb.Rows[0]["D_sid"]);
                    M_DShowUser mb = showUserBll.GetSelect(did);
                    mb.D_ShopID = 0;
                    mb.D_Remark = "";
                    mb.D_ShowX = mb.D_ShowX + 2;
                    mb.D_ShowY = mb.D_ShowY + 2;
                    mb.DupdateTime = DateTime.Now;

                    showUserBll.GetUpdate(mb);


                }

                Response.Write("<script>alert('对不起！商店还没有参展商！');window.history.go(-1);</script>");




            }
            else
            {
                // The first 100 characters of DNewInfo, cut by CutText with "..." and
                // HTML-encoded, form a link that opens the shop info.
                Label2.Text = "<a href='javascript:void(0);' onclick=\"showInfo('shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + "')\">" + HttpUtility.HtmlEncode(CutText(dt.Rows[0]["DNewInfo"].ToString(), 100)) + "</a>";

                string strwz = "";
                // Each contact line is added only when its field is non-empty, so absent details
                // leave no empty labels.
                strwz += (String.IsNullOrEmpty(dt.Rows[0]["Daddress"].ToString())) ? "" : "邮寄地址 : " + HttpUtility.HtmlEncode(dt.Rows[0]["Daddress"].ToString()) + "<br />";
                strwz += (String.IsNullOrEmpty(dt.Rows[0]["Dphone"].ToString())) ? "" : "电话 : " + HttpUtility.HtmlEncode(dt.Rows[0]["Dphone"].ToString()) + "<br />";
                strwz += (String.IsNullOrEmpty(dt.Rows[0]["Dmobile"].ToString())) ? "" : "移动电话号码 : " + HttpUtility.HtmlEncode(dt.Rows[0]["Dmobile"].ToString()) + "<br />";
                strwz += (String.IsNullOrEmpty(dt.Rows[0]["Dfax"].ToString())) ? "" : "传真 : " + HttpUtility.HtmlEncode(dt.Rows[0]["Dfax"].ToString()) + "<br />";
                strwz += (String.IsNullOrEmpty(dt.Rows[0]["DEmail"].ToString())) ? "" : "电邮 : " + HttpUtility.HtmlEncode(dt.Rows[0]["DEmail"].ToString()) + "<br />";
                Label3.Text = strwz;
                Label4.Text = "";
                Label7.Text = HttpUtility.HtmlEncode(dt.Rows[0]["Dcorp"].ToString());
                Label6.Text = getlogo(dt.Rows[0]["Dlogo"].ToString());
                int userid = DataConverter.CLng(dt.Rows[0]["Duid"]);
                // Dupicnum is the product limit, clamped at 0 when negative.
                int pro = DataConverter.CLng(dt.Rows[0]["Dupicnum"]) < 0 ? 0 : DataConverter.CLng(dt.Rows[0]["Dupicnum"]);
                M_UserInfo mu = bubll.GetUserByUserID(userid);
                username = mu.UserName;
                B_User bul = new B_User();
                M_UserInfo musers = bul.GetLogin();
                // flag 1 tells ProductUserName that the owner is viewing.
                int flag = 0;
                if (musers.UserID == userid)
                {
                    flag = 1;
                }
                DataTable allpro = bp.ProductUserName(username, pro, flag);
                if (musers.UserID == userid)
                {
                    // The add link is shown only below the limit; for example, with a limit of 5
                    // and 5 products the label reads that the limit is reached.
                    if (allpro.Rows.Count < pro)
                    {
                        this.Label1.Text = "<a href='javascript:void(0);' onclick=\"showwin('ModelID=75&NodeID=139')\">添加产品&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;</a>";
                    }
                    else
                    {
                        this.Label1.Text = "添加产品已到上限";
                    }
                    this.Label4.Text = this.Label4.Text + "&nbsp;&nbsp;&nbsp;&nbsp;<a href='javascript:void(0);' onclick=\"showedit('menu=edit&id=" + dt.Rows[0]["Duid"].ToString() + "&Duserid=" + dt.Rows[0]["Duserid"].ToString() + "')\">&nbsp;&nbsp;Modify</a>";

                    ModifyScene.Text = " [<a href='javascript:void(0);' onclick=\"ShowBgedit('shopid=" + HttpUtility.UrlEncode(shopid) + "')\">Modify Scene</a>]";
                }

                Label5.Text = "<a href='javascript:void(0);' onclick=\"showsend('shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + "')\"><img src=../images/liuyan.jpg border=0 width=185 height=65></a>";
                // getuser compares each product's author with this value to decide whether edit
                // and remove links appear.
                HiddenUserName.Value = musers.UserName;
                Bind(allpro);
            }
        }

    }
    /// <summary>
    /// Binds dd to gvCard 20 rows per page and sets the navigation links. The page number comes
    /// from the posted DropDownList1, else from CurrentPage in the query, and anything at or below
    /// 0 becomes page 1; the Home link's Currentpage=0 therefore shows page 1.
    /// </summary>
    private void Bind(DataTable dd)
    {
        int CurrentPage;//当前页码
        if (Request.Form["DropDownList1"] != null)//直接选择页码，使用表单
        {
            CurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else//使用QueryString对象传值
        {
            CurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }

        if (CurrentPage <= 0)
        {
            CurrentPage = 1;
        }
        DataTable dt = dd;
        PagedDataSource objPds = new PagedDataSource();
        objPds.DataSource = dt.DefaultView;//DataSource可以是DataTable类型
        objPds.AllowPaging = true;//启用分页
        objPds.PageSize = 20;//设置每页显示记录数
        objPds.CurrentPageIndex = CurrentPage - 1;//数据源的当前页数
        gvCard.DataSource = objPds;//设置要分页的数据源
        gvCard.DataBind();//将分页的数据绑定到Repeater
        Allnum.Text = dt.DefaultView.Count.ToString();//获取总记录数
        int TotalPage, PrevPage, NextPage;//总页数，当前页码上一页页码，下一页页码
        TotalPage = objPds.PageCount;//获得总页数
        PrevPage = CurrentPage - 1;//获取上一页的页码
        NextPage = CurrentPage + 1;//获取下一页的页码
        int EndPage = TotalPage;//最后页码
        //判断上一页、下一页是否为数据源的第一个记录或是最后一个记录，如是则不可用
        if (TotalPage <= CurrentPage)
        {
            NextPage = TotalPage;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // Nextpage holds the "Previous" link. On page 1, PrevPage becomes 0 and that link is
        // disabled.
        if (PrevPage <= 0)
        {
            PrevPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        //分页导航菜单
        Toppage.Text = "<a href=?Currentpage=0&shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + ">Home</a>";
        Nextpage.Text = "<a href=?Currentpage=" + PrevPage.ToString() + "&shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + ">Previous</a>";
        Downpage.Text = "<a href=?Currentpage=" + NextPage.ToString() + "&shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + ">Next page</a>";
        Endpage.Text = "<a href=?Currentpage=" + EndPage.ToString() + "&shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + ">Last Page</a>";
        Nowpage.Text = CurrentPage.ToString();//当前页码
        PageSize.Text = TotalPage.ToString();//获取总页数
        pagess.Text = objPds.PageSize.ToString();//每页现实的记录数
        //为DropDownList填入页码
        if (!IsPostBack)
        {
            // Page numbers are added only on the first request, so postbacks do not append them
            // again.
            for (int i = 1; i <= TotalPage; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }

    }
    private void CheckInstalled()
    {
        // Reads the Installed app setting, which Convert.ToBoolean expects to be "true" or
        // "false"; false redirects to the installer.
        string strValue = System.Web.Configuration.WebConfigurationManager.AppSettings["Installed"].ToLower();
        bool Installed = Convert.ToBoolean(strValue);
        if (!Installed)
        {
            Page.Response.Redirect("Install/Default.aspx");
        }
    }

    public string CutText(object ss, int len)
    {
        // Delegates to StringHelper.SubString with len and a "..." suffix.
        return StringHelper.SubString(ss.ToString(), len, "...");
    }
    /// <summary>
    /// Returns modify and remove links only when s2, trimmed, equals the logged-in name in
    /// HiddenUserName, and "" otherwise. The remove link returns here with menu=delete, and
    /// Page_Load then checks ownership again.
    /// </summary>
    public string getuser(object s1, object s2, object nodeid, object ModelID)
    {

        
        int id = DataConverter.CLng(s1);
        string username = s2.ToString().Trim();
        if (username == HiddenUserName.Value)
        {
            return "<br /><a href='javascript:void(0);' onclick=\"showwin('menu=edit&ModelID=" + ModelID.ToString() + "&NodeID=" + nodeid.ToString() + "&id=" + id + "')\">Modified</a>&nbsp;&nbsp;<a href='ShowForm.aspx?shopid=" + HttpUtility.UrlEncode(Hiddenshopid.Value) + "&menu=delete&id=" + id + "'>Remove</a>";

        }
        else
        {
            return "";

        }

    }
    /// <summary>
    /// Lowercases the path and emits a 180x210 image when it contains .gif, .jpg or .png anywhere,
    /// otherwise the nopic.gif placeholder.
    /// </summary>
    public string getproimg(string type)
    {
        string s = "";
        if (!string.IsNullOrEmpty(type))
        {
            type = type.ToLower();
        }
        if ((!string.IsNullOrEmpty(type)) && (type.IndexOf(".gif") > -1 || type.IndexOf(".jpg") > -1 || type.IndexOf(".png") > -1))
        {
            s = "<img src=../" + type + " border=0 width=180 height=210>";
        }
        else
        {
            s = "<img src=../UploadFiles/nopic.gif border=0 width=180 height=210>";
        }
        return s;
    }
    /// <summary>
    /// Same test as getproimg, sized 200x50 for the shop logo.
    /// </summary>
    public string getlogo(string type)
    {
        string s = "";
        if (!string.IsNullOrEmpty(type))
        {
            type = type.ToLower();
        }
        if ((!string.IsNullOrEmpty(type)) && (type.IndexOf(".gif") > -1 || type.IndexOf(".jpg") > -1 || type.IndexOf(".png") > -1))
        {
            s = "<img src=../" + type + " border=0 width=200 height=50>";
        }
        else
        {
            s = "<img src=../UploadFiles/nopic.gif border=0 width=200 height=50>";
        }
        return s;
    }

    /// <summary>
    /// Used by both the delete branch and the product query; as a field initializer it is set
    /// before Page_Load runs.
    /// </summary>
    B_Products bp = new B_Products();

}

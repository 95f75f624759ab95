/*
 * A back-office page that lists content items in a GridView, filtered by node, model, review
 * status and an optional "Elite" flag, with sorting, paging and search. On the first request
 * Page_Load reads the page number, page size, status type, node ID, model ID and flag from the
 * query string into ViewState, then calls BindOrder and RepNodeBind. Postbacks from the page-size
 * box and the page drop-down call RepNodeBind again. Button4_Click repeats the same binding with
 * an extra row filter built from dates and a field search. The helper methods at the end turn raw
 * column values into HTML or labels for display.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;
using System.Data.SqlClient;

public class ManageSite_File_SelectPigeonhole : System.Web.UI.Page, IRequiresSessionState
{
    protected TextBox txtStateTime;
    protected TextBox txtEndTime;
    protected DropDownList txtbyfilde;
    protected TextBox TextBox1;
    protected Button Button4;
    protected GridView Egv;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected TextBox txtPage;
    protected DropDownList DropDownList3;
    protected RangeValidator RangeValidator1;
    protected HtmlForm form1;

    B_Program fp = new B_Program();
    B_Content bll = new B_Content();

    B_Node bNode = new B_Node();
    protected B_Model bmode = new B_Model();

    B_User bubll = new B_User();
    B_Admin badmin = new B_Admin();

    B_Role RLL = new B_Role();
    B_NodeRole bNr = new B_NodeRole();
    B_AuditingState ba = new B_AuditingState();
    B_Process bp = new B_Process();

    PagedDataSource pds = new PagedDataSource();
    ExcelImport import = new ExcelImport();

    protected B_ModelField bfield = new B_ModelField();
    private B_Model bmodel = new B_Model();

    protected int NodeID;
    protected string flag;
    /// <summary>
    /// Current page number, counted from 1. It is set only on the first request, so on a postback
    /// it starts at 0 and the page index comes from DropDownList3 instead.
    /// </summary>
    private int Cpage;
    private int temppage;
    private int ModelID;
    /// <summary>
    /// The Nextpage label carries the previous-page link, and this field holds that link's target
    /// page. downpagenum holds the target of the next-page link in Downpage.
    /// </summary>
    private int nextpagenum;
    private int downpagenum;
    /// <summary>
    /// Set to true only by DropDownList3_SelectedIndexChanged, so that the previous and next
    /// targets are worked out from the drop-down value instead of Cpage.
    /// </summary>
    private bool flags = false;

    #region 重写
    /// <summary>
    /// Exposes the request's profile and application instance through strongly typed casts of the
    /// Context properties.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckMulitLogin();
        if (!Page.IsPostBack)
        {
            // A posted drop-down value takes priority over the CurrentPage query value.
            // Convert.ToInt32 turns a missing (null) value into 0 and throws on text that is not
            // numeric.
            if (Request.Form["DropDownList3"] != null)
            {
                temppage = Convert.ToInt32(Request.Form["DropDownList3"]);
            }
            else
            {
                temppage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
            }
            // The page size is kept only as raw text here. RepNodeBind converts it and uses 20
            // when it is absent or empty.
            if (Request.QueryString["pageSize"] != null)
                ViewState["pageSize"] = Request.QueryString["pageSize"];
            // Any value of 0 or below becomes page 1. For example, CurrentPage=0 from the
            // first-page link gives Cpage 1, and CurrentPage=3 gives Cpage 3.
            if (temppage == 0)
            {
                Cpage = 0;
            }
            else
            {
                Cpage = temppage;
            }
            if (Cpage <= 0)
            {
                Cpage = 1;
            }
            ViewState["type"] = Request.QueryString["type"]; //1草稿 2待审核 3已审核 4退稿 5回收站
            badmin.CheckMulitLogin();
            // Without nid the first node is used and ViewState["ModelID"] is not taken from a
            // node. With nid the node's content model becomes the default model, and a ModelID
            // query value then overrides it.
            if (string.IsNullOrEmpty(Request.QueryString["nid"]))
            {
                NodeID = bNode.GetFirstNode(0);
            }
            else
            {
                NodeID = DataConverter.CLng(Request.QueryString["nid"]);
                if (NodeID == 0)
                    NodeID = bNode.GetFirstNode(0);
                ViewState["ModelID"] = bNode.GetNode(NodeID).ContentModel;
            }
            if (Request.QueryString["ModelID"] != null)
            {
                ViewState["ModelID"] = Request.QueryString["ModelID"];
            }
            ModelID = DataConverter.CLng(ViewState["ModelID"]);
            // NodeID can still be 0 here when GetFirstNode found no node.
            if (NodeID == 0)
            {
                function.WriteErrMsg("没有指定栏目节点ID或没有建立栏目节点");
            }
            flag = string.IsNullOrEmpty(Request.QueryString["flag"]) ? "" : Request.QueryString["flag"];
            ViewState["NodeID"] = NodeID.ToString();
            ViewState["flag"] = flag;
            ViewState["byfilde"] = (txtbyfilde.SelectedValue.ToString());
            BindOrder();
            RepNodeBind();
        }
    }

    /// <summary>
    /// Rebuilds the grid and every pager control from ViewState. The list comes from the business
    /// layer, is narrowed and sorted through its DefaultView, and is then paged by pds. Each call
    /// clears and refills DropDownList3, so the drop-down value has to be read before this method
    /// runs if it is still needed.
    /// </summary>
    public void RepNodeBind()
    {
        string byfilde = "", byOrder = "";
        if (ViewState["byfilde"] != null)
        {
            byfilde = ViewState["byfilde"].ToString();
        }
        if (ViewState["byOrder"] != null)
        {
            byOrder = ViewState["byOrder"].ToString();
        }
        if (ViewState["ModelID"] != null)
        {
            ModelID = DataConverter.CLng(ViewState["ModelID"].ToString());
        }

        // These ViewState entries are written by Page_Load on the first request, which must run
        // before any postback rebinding.
        NodeID = DataConverter.CLng(ViewState["NodeID"].ToString());
        flag = ViewState["flag"].ToString();
        string zt = "";
        const int num = 0;
        DataTable dataTable = null;
        string typeinfo = string.Empty;
        badmin.GetAdminLogin();
        // Maps the type code to the status numbers that GetStatus displays: 1→-3, 2→0, 3→99, 4→-1.
        // A missing or other code leaves typeinfo empty, meaning no status filter.
        if (ViewState["type"] != null)
        {
            switch (ViewState["type"].ToString())
            {
                case "1": //草稿
                    typeinfo = "-3";
                    break;
                case "2": //待审核
                    typeinfo = "0";
                    break;
                case "3": //已审核
                    typeinfo = "99";
                    break;
                case "4": //退稿
                    typeinfo = "-1";
                    break;
                default:
                    typeinfo = "";
                    break;
            }
        }

        // The branch depends on nid in the query string itself, not on ViewState. Only the
        // per-node list is narrowed by model. The filter "1=1" keeps every row.
        if (Request.QueryString["nid"] != null)
        {
            dataTable = bll.GetCopyContentList(NodeID, typeinfo, zt, num);
            string filterExpression = "1=1";
            if (ModelID > 0)
            {
                filterExpression = " Modelid =" + ModelID.ToString();
            }
            dataTable.DefaultView.RowFilter = filterExpression;
        }
        else
        {
            dataTable = bll.GetCopyContentByNodeType(1, typeinfo, zt, num);
        }
        // Sorting and the Elite filter apply only when typeinfo is empty. In this method the Elite
        // filter is assigned outright rather than combined with the model filter.
        if (typeinfo == "") //非回收站
        {
            if (byfilde != "")
            {
                dataTable.DefaultView.Sort = byfilde + " " + byOrder;
            }
            if (ViewState["flag"] != null)
            {
                if (ViewState["flag"].ToString() == "Elite")
                    dataTable.DefaultView.RowFilter = "EliteLevel>0";
            }
        }
        // Paging runs over the filtered and sorted view, so Allnum and the page count reflect the
        // filters.
        pds.DataSource = dataTable.DefaultView;
        if (ViewState["pageSize"] != null && !"".Equals(ViewState["pageSize"]))
            pds.PageSize = Convert.ToInt32(ViewState["pageSize"]);
        else
            pds.PageSize = 20;
        pds.AllowPaging = true;
        // A drop-down value other than "1" selects that page. A positive Cpage then overrides it:
        // Cpage 3 gives CurrentPageIndex 2 whatever the drop-down holds.
        string arr = DropDownList3.SelectedValue.Trim();
        if (arr != null && arr != "1" && !"".Equals(arr))
        {
            pds.CurrentPageIndex = Convert.ToInt32(arr) - 1;
            DropDownList3.SelectedValue = arr.ToString();
        }
        if (Cpage > 0) //控件内容可能为零
        {
            pds.CurrentPageIndex = Cpage - 1;
        }
        Egv.DataSource = pds;
        Egv.DataKeyNames = new[] { "GeneralID" };
        Egv.DataBind();
        //列表终止------------------------------
        int pageCount = pds.PageCount;
        int nums = pageCount;
        // The next link is disabled on the last page or when there is at most one page. For
        // example, with 5 pages and Cpage 5 it is disabled, and with Cpage 4 it is enabled.
        if (pageCount <= Cpage || pageCount <= 1)
        {
            downpagenum = pageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        this.Allnum.Text = dataTable.DefaultView.Count.ToString();
        // After a drop-down change, a selected "4" gives previous target 3 and next target 5.
        // Otherwise Cpage 1 gives previous 0 and next 2, and a Cpage of 0 is raised to 1 first.
        if (flags)
        {
            nextpagenum = System.Convert.ToInt32(this.DropDownList3.SelectedValue) - 1;
            if (System.Convert.ToInt32(this.DropDownList3.SelectedValue) == 0)
            {
                downpagenum = 2;
            }
            else
            {
                downpagenum = System.Convert.ToInt32(this.DropDownList3.SelectedValue) + 1;
            }
        }
        else
        {
            nextpagenum = Cpage - 1;
            if (Cpage == 0)
            {
                Cpage = 1;
            }
            downpagenum = Cpage + 1;
        }
        // A previous target of 0 or below means the first page is showing, so the previous link is
        // turned into plain text.
        if (nextpagenum <= 0)
        {
            nextpagenum = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        //--------------------------------------
        Toppage.Text = "<a href=?Currentpage=0&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">首页</a>";

        if (Nextpage.Enabled)
            Nextpage.Text = "<a href=?Currentpage=" + nextpagenum.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">上一页</a>";
        else
            Nextpage.Text = "上一页";
        // The next link's text is written only when it is enabled and there is more than one page.
        if (Downpage.Enabled)
        {
            if (pageCount > 1)
            {
                Downpage.Text = "<a href=?Currentpage=" + downpagenum.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">下一页</a>";
            }
        }
        else
        {
            Downpage.Text = "下一页";
        }
        // The last-page link targets the page count. Page_Load accepts it because CurrentPageIndex
        // is that number minus 1.
        Endpage.Text = "<a href=?Currentpage=" + nums.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">尾页</a>";
        // The zero-based index written first is always replaced below by Cpage, or by Cpage+1 when
        // Cpage is 0 or less, so the label shows a one-based page.
        Nowpage.Text = (pds.CurrentPageIndex).ToString();
        if (Cpage <= 0)
        {
            Nowpage.Text = (Cpage + 1).ToString();
        }
        else
        {
            Nowpage.Text = Cpage.ToString();
        }
        // Despite its name, the PageSize label shows the page count. txtPage shows the rows per
        // page.
        PageSize.Text = nums.ToString();
        txtPage.Text = pds.PageSize.ToString();
        // The drop-down is refilled with 1…page count, and its selection is set to the shown page.
        // With no rows it ends up with no items.
        DropDownList3.Items.Clear();
        for (int i = 1; i <= nums; i++)
        {
            DropDownList3.Items.Add(i.ToString());
        }
        DropDownList3.SelectedValue = Nowpage.Text;
    }

    //页面改变
    protected void txtPage_TextChanged(object sender, EventArgs e)
    {
        // The trimmed text becomes the page size. An empty box falls back to 20 rows, but
        // non-numeric text makes Convert.ToInt32 throw during binding.
        ViewState["pageSize"] = this.txtPage.Text.Trim();
        RepNodeBind();
    }

    /// <summary>
    /// flags must be set before RepNodeBind so that the previous and next targets come from the
    /// chosen page. The posted value is then reapplied because RepNodeBind rebuilds the list and
    /// resets its selection and the Nowpage label.
    /// </summary>
    protected void DropDownList3_SelectedIndexChanged(object sender, EventArgs e)
    {
        flags = true;
        RepNodeBind();

        if (Request.Form["DropDownList3"] != null)
        {
            DropDownList3.SelectedValue = Request.Form["DropDownList3"].ToString();
            Nowpage.Text = Request.Form["DropDownList3"].ToString();
        }
    }

    //绑定排序的方式
    private void BindOrder()
    {
        bNode.GetContrarily(DataConverter.CLng(Request.QueryString["nid"]), 5);
        // The item values are column names. RepNodeBind uses them via ViewState["byfilde"] as the
        // DataView sort column, and Button4_Click uses them as the search column. The first item
        // has an empty value, meaning no field. AutoPostBack posts the form whenever the selection
        // changes.
        txtbyfilde.Items.Clear();
        txtbyfilde.Items.Add(new ListItem("选择字段", ""));
        txtbyfilde.Items.Add(new ListItem("内容ID", "GeneralID"));
        txtbyfilde.Items.Add(new ListItem("标题", "Title"));
        txtbyfilde.Items.Add(new ListItem("添加时间", "CreateTime"));
        txtbyfilde.Items.Add(new ListItem("更新时间", "UpDateTime"));
        txtbyfilde.Items.Add(new ListItem("点击数", "Hits"));
        txtbyfilde.Items.Add(new ListItem("推荐级别", "EliteLevel"));
        
        txtbyfilde.AutoPostBack = true;
    }

    #region 其他方法
    //检查这个权限是否属于这个节点
    public bool checknode(string bb, int nodeid)
    {
        // Empty entries are dropped. The method returns true as soon as one comma-separated entry
        // converts to the page's NodeID field, and false otherwise, including for an empty list.
        string[] ss = bb.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < ss.Length; i++)
        {
            if (NodeID == DataConverter.CLng(ss[i]))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Builds an img tag whose file name is the ItemIcon of the model looked up by ID.
    /// </summary>
    public string GetPic(object modeid)
    {
        return "<img src=\"/images/ModelIcon/" + bmode.GetModelById(DataConverter.CLng(modeid)).ItemIcon + "\" style=\"border-width: 0px;\" />";
    }

    /// <summary>
    /// Items from the current node get only a link to ShowContent. Items from another node also get
    /// a bold, bracketed link to that node's ContentManage page, showing the node name. Only the
    /// title is HTML-encoded.
    /// </summary>
    public string GetTitle(string ItemID, string NID, string Title, string modeid) //GeneralID   NodeID  Title  ModelID
    {
        string Sql = "";
        if (DataConverter.CLng(NID) == NodeID)
        {
            Sql = "<a href=\"ShowContent.aspx?nid=" + NID + "&GID=" + ItemID + "&modeid=" + modeid + "\">" + HttpUtility.HtmlEncode(Title) + "</a>";
        }
        else
        {
            B_Node nBLL = new B_Node();
            Sql = "<strong>【<a href=\"ContentManage.aspx?nid=" + NID + "\">" + nBLL.GetNode(DataConverter.CLng(NID)).NodeName + "</a>】</strong>&nbsp;<a href=\"ShowContent.aspx?nid=" + NID + "&GID=" + ItemID + "&modeid=" + modeid + "\">" + HttpUtility.HtmlEncode(Title) + "</a>";


        }
        return Sql;
    }
    /// <summary>
    /// Any EliteLevel above 0 counts as recommended. Zero, negative or unconvertible values count
    /// as not recommended.
    /// </summary>
    public string GetElite(string Elite)
    {
        if (DataConverter.CLng(Elite) > 0)
        {
            return "推荐";
        }
        else
        {
            return "未推荐";
        }
    }
    /// <summary>
    /// Builds a preview link to ShowContent from the item ID and model ID, without a node ID.
    /// </summary>
    public string GetTitles(string ItemID, string modeid) //GeneralID
    {
        string Sql = "";
        Sql = "<a href=\"ShowContent.aspx?GID=" + ItemID + "&modeid=" + modeid + "\" >预览</a>";
        return Sql;
    }
    //状态
    public string GetStatus(string status)
    {
        // Uses the same status numbers as the type mapping in RepNodeBind, plus -2. Any other
        // value yields an empty string.
        int stat = DataConverter.CLng(status);

        if (stat == 0)
        {
            return "待审核";
        }
        else if (stat == 99)
        {
            return "已审核";
        }
        else if (stat == -2)
        {
            return "回收站";
        }
        else if (stat == -1)
        {
            return "退稿";
        }
        else if (stat == -3)
        {
            return "草稿";
        }
        else
        {
            return "";
        }
    }

    //是否缓存
    public string GetCteate(string IsCreate)
    {
        // Only the value 1 shows the green check mark. Every other value shows the red cross.
        int create = DataConverter.CLng(IsCreate);
        if (create == 1)
        {
            return "<font color=green>√</font>";
        }
        else
        {
            return "<font color=red>×</font>";
        }
    }

    #endregion
    //查询操作
    protected void Button4_Click(object sender, EventArgs e)
    {
        // The search text is stored in ViewState and read back below. It is never null, so the
        // check further down only tests for emptiness.
        ViewState["title"] = TextBox1.Text.Trim();//搜索文本框的值
        string StartTime = txtStateTime.Text;//起始时间
        string EndTime = txtEndTime.Text;//结束时间
        string byfilde = "", byOrder = "";
        if (ViewState["byfilde"] != null)
        {
            byfilde = ViewState["byfilde"].ToString();
        }
        if (ViewState["byOrder"] != null)
        {
            byOrder = ViewState["byOrder"].ToString();
        }

        if (ViewState["ModelID"] != null)
        {
            ModelID = DataConverter.CLng(ViewState["ModelID"].ToString());
        }

        NodeID = DataConverter.CLng(ViewState["NodeID"].ToString());
        flag = ViewState["flag"].ToString();
        string zt = "";
        const int num = 0;
        DataTable dataTable = null;
        string typeinfo = string.Empty;
        badmin.GetAdminLogin();
        if (ViewState["type"] != null)
        {
            switch (ViewState["type"].ToString())
            {
                case "1": //草稿
                    typeinfo = "-3";
                    break;
                case "2": //待审核
                    typeinfo = "0";
                    break;
                case "3": //已审核
                    typeinfo = "99";
                    break;
                case "4": //退稿
                    typeinfo = "-1";
                    break;
                default:
                    typeinfo = "";
                    break;
            }
        }

        // Up to the date section, this repeats RepNodeBind's list selection, except that the Elite
        // filter here is appended to any existing filter with "and".
        if (Request.QueryString["nid"] != null)
        {
            dataTable = bll.GetCopyContentList(NodeID, typeinfo, zt, num);
            string filterExpression = "1=1";
            if (ModelID > 0)
            {
                filterExpression = " Modelid =" + ModelID.ToString();
            }
            dataTable.DefaultView.RowFilter = filterExpression;
        }
        else
        {
            dataTable = bll.GetCopyContentByNodeType(1, typeinfo, zt, num);
        }
        if (typeinfo == "") //非回收站
        {
            if (byfilde != "")
            {
                dataTable.DefaultView.Sort = byfilde + " " + byOrder;
            }
            if (ViewState["flag"] != null)
            {
                if (ViewState["flag"].ToString() == "Elite")
                    dataTable.DefaultView.RowFilter = (dataTable.DefaultView.RowFilter == "" ? "" : dataTable.DefaultView.RowFilter + " and ") + "EliteLevel>0";
            }
        }


        // Each condition is added with a leading " and ", which is stripped later. Single quotes
        // are doubled for the DataView expression string literals. With both dates given,
        // CreateTime must lie strictly between them. With only one date, CreateTime must equal it.
        string ctime = "";//时间选择
        #region 时间选择
        if (StartTime != "" && EndTime != "")
        {
            ctime = ctime + " and CreateTime>'" + StartTime.Replace("'", "''") + "' and CreateTime<'" + EndTime.Replace("'", "''") + "'";
        }
        else if (StartTime != "" && EndTime == "")
        {
            ctime = ctime + " and CreateTime='" + StartTime.Replace("'", "''") + "'";
        }
        else if (StartTime == "" && EndTime != "")
        {
            ctime = ctime + " and CreateTime='" + EndTime.Replace("'", "''") + "'";
        }
        #endregion

        // A field search runs only when both the text and a field are given. The list's empty
        // first item therefore disables it.
        if (ViewState["title"].ToString() != "" && this.txtbyfilde.SelectedValue != "")
        {
            #region 选着字段的搜索
            // Numeric columns accept only the digits 0–9 and '.', so "12" passes and "1a" does
            // not. On failure a script alert sends the browser back to the node's list, and
            // Response.End stops the request.
            if (txtbyfilde.SelectedValue == "GeneralID" || txtbyfilde.SelectedValue == "Hits" || txtbyfilde.SelectedValue == "EliteLevel")
            {
                #region 检查输入的是不是数值
                string TitleNum = ViewState["title"].ToString();
                char[] charNum = TitleNum.ToCharArray();
                for (int i = 0; i < charNum.Length; i++)
                {
                    if (charNum[i] < 48 || charNum[i] > 57)
                    {
                        if (charNum[i] != '.')
                        {
                            Response.Write("<script>alert('请输入有效数字！');location.href='SelectPigeonhole.aspx?nid=" + ViewState["NodeID"].ToString() + "';</script>");
                            Response.End();
                        }
                    }
                }
                #endregion
                // The numeric value is added without quotes, so "12" on Hits gives " and Hits=12".
                ctime = ctime + " and " + txtbyfilde.SelectedValue + "=" + ViewState["title"].ToString();
            }
            else if (txtbyfilde.SelectedValue == "CreateTime" || txtbyfilde.SelectedValue == "UpDateTime")
            {
                #region 转换时间
                // The text must parse exactly as yyyyMMdd or yyyy-MM-dd, surrounding spaces
                // allowed, under the current culture. Otherwise the same alert and Response.End
                // path is used. The original text, not the parsed date, goes into the filter.
                string[] formats = { "yyyyMMdd", "yyyy-MM-dd" };
                try
                {
                    DateTime.ParseExact(ViewState["title"].ToString(), formats, null, System.Globalization.DateTimeStyles.AllowWhiteSpaces);
                }
                catch
                {
                    Response.Write("<script>alert('请输入有效日期！');location.href='SelectPigeonhole.aspx?nid=" + ViewState["NodeID"].ToString() + "';</script>");
                    Response.End();
                }
                #endregion
                ctime = ctime + " and " + txtbyfilde.SelectedValue + "='" + ViewState["title"].ToString().Replace("'", "''") + "'";
            }
            else if (this.txtbyfilde.SelectedValue == "Title")
            {
                // A title search matches the text anywhere in Title using like with % on both
                // sides.
                ctime = ctime + " and " + txtbyfilde.SelectedValue + " like '%" + ViewState["title"].ToString().Replace("'", "''") + "%'";
            }
            #endregion
        }
        // Removes the leading "and". For example, " and Hits=12" becomes " Hits=12".
        if (ctime.Trim().StartsWith("and")) ctime = ctime.Trim().Substring(3);


        // Wraps the existing model or Elite filter and the new conditions. For example, " Modelid
        // =5" plus " Hits=12" gives "( Modelid =5) and ( Hits=12)". When both are empty, the
        // filter becomes "" and all rows are shown.
        string prevFilter = dataTable.DefaultView.RowFilter;
        if (!string.IsNullOrEmpty(prevFilter) && ctime.Trim() != "")
            ctime = "(" + prevFilter + ") and (" + ctime + ")";
        else if (!string.IsNullOrEmpty(prevFilter))
            ctime = prevFilter;
        dataTable.DefaultView.RowFilter = ctime;
        //填充数据
        pds.DataSource = dataTable.DefaultView;
        if (ViewState["pageSize"] != null && !"".Equals(ViewState["pageSize"]))
            pds.PageSize = Convert.ToInt32(ViewState["pageSize"]);
        else
            pds.PageSize = 20;
        pds.AllowPaging = true;
        // Cpage is always 0 on this postback, so only the drop-down value picks the page here.
        // flags is false, so the pager labels below show page 1 with next target 2.
        string arr = DropDownList3.SelectedValue.Trim();
        if (arr != null && arr != "1" && !"".Equals(arr))
        {
            pds.CurrentPageIndex = Convert.ToInt32(arr) - 1;
            DropDownList3.SelectedValue = arr.ToString();
        }
        if (Cpage > 0) //控件内容可能为零
        {
            pds.CurrentPageIndex = Cpage - 1;
        }
        Egv.DataSource = pds;
        Egv.DataKeyNames = new[] { "GeneralID" };
        Egv.DataBind();
        //列表终止------------------------------
        int pageCount = pds.PageCount;
        int nums = pageCount;
        // From here on the pager code matches RepNodeBind, but the counts reflect the search
        // filter.
        if (pageCount <= Cpage || pageCount <= 1)
        {
            downpagenum = pageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        this.Allnum.Text = dataTable.DefaultView.Count.ToString();
        if (flags)
        {
            nextpagenum = System.Convert.ToInt32(this.DropDownList3.SelectedValue) - 1;
            if (System.Convert.ToInt32(this.DropDownList3.SelectedValue) == 0)
            {
                downpagenum = 2;
            }
            else
            {
                downpagenum = System.Convert.ToInt32(this.DropDownList3.SelectedValue) + 1;
            }
        }
        else
        {
            nextpagenum = Cpage - 1;
            if (Cpage == 0)
            {
                Cpage = 1;
            }
            downpagenum = Cpage + 1;
        }
        if (nextpagenum <= 0)
        {
            nextpagenum = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        //--------------------------------------
        Toppage.Text = "<a href=?Currentpage=0&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">首页</a>";

        if (Nextpage.Enabled)
            Nextpage.Text = "<a href=?Currentpage=" + nextpagenum.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">上一页</a>";
        else
            Nextpage.Text = "上一页";
        if (Downpage.Enabled)
        {
            if (pageCount > 1)
            {
                Downpage.Text = "<a href=?Currentpage=" + downpagenum.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">下一页</a>";
            }
        }
        else
        {
            Downpage.Text = "下一页";
        }
        Endpage.Text = "<a href=?Currentpage=" + nums.ToString() + "&pageSize=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["pageSize"])) + "&id=" + HttpUtility.UrlEncode(Request.QueryString["id"]) + "&nid=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["NodeID"])) + "&type=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["type"])) + "&ModelID=" + HttpUtility.UrlEncode(Convert.ToString(ViewState["ModelID"])) + ">尾页</a>";
        Nowpage.Text = (pds.CurrentPageIndex).ToString();
        if (Cpage <= 0)
        {
            Nowpage.Text = (Cpage + 1).ToString();
        }
        else
        {
            Nowpage.Text = Cpage.ToString();
        }
        PageSize.Text = nums.ToString();
        txtPage.Text = pds.PageSize.ToString();
        DropDownList3.Items.Clear();
        for (int i = 1; i <= nums; i++)
        {
            DropDownList3.Items.Add(i.ToString());
        }
        DropDownList3.SelectedValue = Nowpage.Text;
    }
}

/*
 * Builds the left-hand navigation tree for one managed site as an HTML table and puts it into
 * Label1. Page_Load checks the login, reads the node id from the query string, shows a link to the
 * site, and then decides which menu groups the current admin may see. Each Get... helper appends
 * rows to one shared StringBuilder, so the order of calls is the order of rows on screen. The info
 * and function flags make the two shared group headers appear at most once per request. The nid
 * field is URL-encoded once in Page_Load and read by every helper whose links carry it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using System.Text;


public partial class ManageSite_Guide_SiteNavigation : System.Web.UI.Page
{
    /// <summary>
    /// Admin business object, used in three ways here: the login check that runs first, fetching
    /// the logged-in admin record to read its type and role list, and the ChkPermissions calls that
    /// gate each group in the permission branch.
    /// </summary>
    B_Admin babll = new B_Admin();
    /// <summary>
    /// Stays true until GetInfo writes the 信息管理 header row, then turns false so later GetInfo calls
    /// add nothing. As an instance field of the page it starts true again on every request, because
    /// ASP.NET creates a new page object for each request.
    /// </summary>
    bool info = true;
    /// <summary>
    /// Once-only flag for the 功能管理 header, handled by GetFunction exactly as info is handled by
    /// GetInfo.
    /// </summary>
    bool function = true;
    /// <summary>
    /// Node business object, used only in Page_Load to load the node named in the query string and
    /// to get its directory for the site link.
    /// </summary>
    B_Node bnbll = new B_Node();
    /// <summary>
    /// URL-encoded node id added to most links as ?nid=value. When the query string has no nid it
    /// stays empty, so those links end in "nid=" with no value. GetVote turns this encoded text
    /// back into a number with DataConverter.CLng.
    /// </summary>
    string nid = "";
    /// <summary>
    /// Runs the whole build in order: login check, optional site header, choice of menu groups, and
    /// finally wrapping the collected rows in a table. The helpers only append to the buffer, and
    /// each branch below calls each group helper at most once; only the two header helpers are
    /// called repeatedly, and they guard themselves.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs before the admin record or the query string is read, so the rest of
        // the method works on behalf of a logged-in admin. What happens when nobody is logged in
        // is decided inside B_Admin.
        babll.CheckIsLogin();
        // The site header is filled only when nid is supplied. Without it, sitename keeps whatever
        // the page markup gives it and every nid link gets an empty value.
        if (Request.QueryString["nid"] != null)
        {
            // The raw text is kept apart from the encoded copy because GetNode needs the numeric
            // id, while the encoded copy exists only to be embedded in hrefs.
            string rawNid = Request.QueryString["nid"].ToString();
            // URL-encoding keeps the value from breaking the query strings built later. A plain id
            // such as 12 is unchanged, while a space becomes + and an ampersand becomes %26.
            nid = HttpUtility.UrlEncode(rawNid);
            // DataConverter.CLng turns the raw text into the numeric id that GetNode looks up. The
            // returned node supplies the id passed to GetDir and the name shown in the header.
            EvreTix.Model.M_Node noderel = bnbll.GetNode(DataConverter.CLng(rawNid));
            // Whatever GetDir returns for this node is placed between /Site and /Default.aspx to
            // form the link target on the next line.
            string dir = bnbll.GetDir(noderel.NodeID, "");
            // The path is attribute-encoded and the node name is HTML-encoded before they go into
            // InnerHtml, so quotes or angle brackets in either one stay as text. The
            // target="_blank" attribute opens the site in a new window.
            sitename.InnerHtml = "<a href=\"" + HttpUtility.HtmlAttributeEncode("/Site" + dir + "/Default.aspx") + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(noderel.NodeName) + "</a>";
        }
        // One buffer shared by all helpers. Rows are appended in call order, and the finished
        // string becomes the body of the table.
        StringBuilder sb = new StringBuilder();
        // The type and role list in this record choose which of the two branches below builds the
        // menu.
        EvreTix.Model.M_AdminInfo admin = babll.GetAdminLogin();
        // AdminType 2, or AdminType 1 with RoleList exactly "1", gets full access: every group is
        // emitted in the fixed order below and no ChkPermissions call is made. The comparison is
        // on the whole string, so AdminType 1 with RoleList "1,3" does not match and falls through
        // to the permission branch.
        if (admin.AdminType == 2 || (admin.AdminType == 1 && admin.RoleList == "1"))
        {
            // In the full branch the 信息管理 header comes first, followed by its eight group helpers,
            // so all of their rows sit under that one header.
            GetInfo(sb);//信息管理
            // In this branch content management comes before column management. The permission
            // branch below uses the opposite order.
            GetContent(sb);
            GetColumns(sb);
            GetComent(sb);
            GetDevolveColumns(sb);
            // The classification and data-form helpers add collapsible sub-branches rather than
            // plain leaves.
            GetClass(sb);
            GetMemu(sb);
            GetContentRecycled(sb);
            GetSiteNum(sb);
            // Next come the 功能管理 header and the function groups. GetVote is reached only in this
            // branch, because no permission check below calls it.
            GetFunction(sb);//功能管理
            GetAllMenu(sb);
            GetVote(sb);
            GetInfoCollect(sb);
            GetSearch(sb);
            GetSiteUrl(sb);
            GetFlowRate(sb);
            GetPigeonhole(sb);
            GetDataBak(sb);
            GetAD(sb);
            GetSiteFile(sb);
            GetThird(sb);
            // Display, configuration and generation each write their own top-level header, so none
            // of them depends on the info or function flags.
            GetDisplay(sb);
            GetDeploy(sb);
            GetProduced(sb);
        }
        else
        {
            // Permission branch: a group appears if the admin holds any one of its permission
            // names. The header helper is called before each group, and its flag means only the
            // first permitted group writes the header. For example, an admin holding only
            // EditContent and GroupManage gets the 信息管理 header, the two content rows and the 归类管理
            // branch, and nothing from 功能管理.
            if (babll.ChkPermissions("AddColumns") || babll.ChkPermissions("EditColumns") || babll.ChkPermissions("DelColumns"))
            {
                GetInfo(sb);//信息管理
                GetColumns(sb);
            }
            // Because the column check comes first here, an admin who holds both column and
            // content permissions sees column management above content management, the reverse of
            // the full branch.
            if (babll.ChkPermissions("AddContent") || babll.ChkPermissions("EditContent") || babll.ChkPermissions("DelContent") || babll.ChkPermissions("ContentAudit"))
            {
                GetInfo(sb);
                GetContent(sb);
            }
            // Comment auditing or deleting unlocks the comment management leaf. GetInfo is called
            // again and adds nothing if an earlier group already wrote the header.
            if (babll.ChkPermissions("AuditComent") || babll.ChkPermissions("DelComent"))
            {
                GetInfo(sb);
                GetComent(sb);
            }
            // The remaining content groups follow the same pattern, each gated by a single
            // permission name.
            if (babll.ChkPermissions("DevolveColumns"))
            {
                GetInfo(sb);
                GetDevolveColumns(sb);
            }
            if (babll.ChkPermissions("GroupManage"))
            {
                GetInfo(sb);
                GetClass(sb);
            }
            // The DataFrom permission gates GetMemu, the data-form definition branch.
            if (babll.ChkPermissions("DataFrom"))
            {
                GetInfo(sb);
                GetMemu(sb);
            }
            if (babll.ChkPermissions("ContentRecycle"))
            {
                GetInfo(sb);
                GetContentRecycled(sb);
            }
            // SiteDataStat gates the statistics leaf, the last item under 信息管理.
            if (babll.ChkPermissions("SiteDataStat"))
            {
                GetInfo(sb);
                GetSiteNum(sb);
            }
            // Function groups use GetFunction the same way the content groups use GetInfo. The
            // first permitted group writes the 功能管理 header and later ones reuse it. Since GetInfo
            // runs only inside content checks, an admin with no content permission gets no 信息管理
            // header at all.
            if (babll.ChkPermissions("FromManage"))//功能管理
            {
                GetFunction(sb);
                GetAllMenu(sb);
            }
            // InfoCollection, SearchEngine, SiteLinkManage and the checks after them each add one
            // function group under the shared header.
            if (babll.ChkPermissions("InfoCollection"))//功能管理
            {
                GetFunction(sb);
                GetInfoCollect(sb);
            }
            if (babll.ChkPermissions("SearchEngine"))
            {
                GetFunction(sb);
                GetSearch(sb);
            }
            if (babll.ChkPermissions("SiteLinkManage"))
            {
                GetFunction(sb);
                GetSiteUrl(sb);
            }
            if (babll.ChkPermissions("FluxStatManage"))
            {
                GetFunction(sb);
                GetFlowRate(sb);
            }
            if (babll.ChkPermissions("PlaceOnFile"))
            {
                GetFunction(sb);
                GetPigeonhole(sb);
            }
            // PupManage gates the advertising group built by GetAD.
            if (babll.ChkPermissions("PupManage"))
            {
                GetFunction(sb);
                GetAD(sb);
            }
            if (babll.ChkPermissions("SiteFileManage"))
            {
                GetFunction(sb);
                GetSiteFile(sb);
            }
            if (babll.ChkPermissions("SystemIntegration"))
            {
                GetFunction(sb);
                GetThird(sb);
            }
            // The last three groups bring their own top-level header and ignore both flags, so
            // each can appear even when no other group is allowed.
            if (babll.ChkPermissions("ShowManage")) //显示管理
            {
                GetDisplay(sb);
            }
            if (babll.ChkPermissions("ConfigureManage"))//配置管理
            {
                GetDeploy(sb);
            }
            if (babll.ChkPermissions("MakeManage"))//生成管理
            {
                GetProduced(sb);
            }
        }
        // When no group was allowed the buffer is empty and Label1 is left untouched, so an empty
        // table is never written.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            // The rows are wrapped in one full-width table with no border or cell spacing. Every
            // helper writes bare tr elements that only make sense inside this table.
            Label1.Text = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">" + sb.ToString() + "</table>";
        }
    }


    //信息管理
    private void GetInfo(StringBuilder sb)
    {
        if (info)
        {
            // Each row carries a treeItemLevel attribute for its depth in the tree, and switches
            // between the tdbg and tdbg-dark classes on mouse over and out.
            sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td  align='left'>\n");
            sb.Append("        <img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/content.gif\"/>&nbsp;信息管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            // Clearing the flag is what stops the permission branch of Page_Load from repeating
            // the header for every permitted content group.
            info = false;
        }
    }
    //功能管理
    private void GetFunction(StringBuilder sb)
    {
        if (function)
        {
            sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td  align='left'>\n");
            sb.Append("        <img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"false\" src=\"/ManageSite/Images/plus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/function.gif\"/>&nbsp;功能管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            // Same once-only rule as info: later GetFunction calls in the permission branch add
            // nothing.
            function = false;
        }
    }
    /// <summary>
    /// Adds two level-2 leaves, content management and content search, both opening in the
    /// site_right frame with the current nid. Two empty.gif spacers and then item.gif make the
    /// indent of a level-2 leaf; level-3 leaves use three spacers and level-4 leaves use four.
    /// </summary>
    private void GetContent(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // Each leaf link passes itself to openFolderByA on click and is marked isTreeLink="true",
        // the same as every link in the tree.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/Content.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>内容管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CastAboutContent.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>内容搜索</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// A single visible level-2 leaf for column management, linked with the current nid.
    /// </summary>
    private void GetColumns(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/NodeManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>栏目管理</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// A single level-2 leaf for comment management. The permission branch reaches it through
    /// either AuditComent or DelComent.
    /// </summary>
    private void GetComent(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CommentManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>评论管理 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// A single level-2 leaf for batch transfer of content, gated by DevolveColumns in the
    /// permission branch.
    /// </summary>
    private void GetDevolveColumns(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/ContentMove.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>批量转移 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Adds a level-2 branch whose toggle starts closed, followed by three level-3 leaves hidden
    /// with display:none. A branch row uses one empty.gif followed by the plus toggle, where a leaf
    /// has two spacers, so both kinds of row hold three images before the label.
    /// </summary>
    private void GetClass(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/group.gif'/>&nbsp;归类管理\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // These three child links use absolute /ManageSite/Content paths instead of the ../Content
        // paths used by the level-2 leaves, and each still carries nid.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/Content/SpecialManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>专题分类管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/Content/AddSpecCate.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>添加专题类别</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The batch-setting child uses tags.gif as its icon instead of item.gif.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/tags.gif'/>&nbsp;<a href='/ManageSite/Content/SpecBatchSet.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>批量设置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Data-form definitions: a closed level-2 branch with the form.gif icon and three hidden
    /// level-3 links for list, copy and add.
    /// </summary>
    private void GetMemu(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/form.gif'/>&nbsp;数据定义表单\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/ModelManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>数据表单列表 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The copy and add links pass type=1 after nid, and the list link passes only nid.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CopyModelManage.aspx?nid=" + nid + "&type=1'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>复制数据表单</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/AddEditModel.aspx?nid=" + nid + "&type=1'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>添加数据表单</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// A single level-2 leaf for the content recycle bin, with a trash icon instead of item.gif.
    /// </summary>
    private void GetContentRecycled(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/trash.gif'/>&nbsp;<a href='../Content/ContentRecycle.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>内容回收站</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// A single level-2 statistics leaf. It links with an absolute path under
    /// /ManageSite/Sitefunction and still carries nid.
    /// </summary>
    private void GetSiteNum(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/count.gif'/>&nbsp;<a href='/ManageSite/Sitefunction/stat.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>数据统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Form management under 功能管理. Like every function group, its branch row is written hidden, so
    /// it stays out of view while the 功能管理 header is collapsed, and its three children are hidden
    /// one level deeper.
    /// </summary>
    private void GetAllMenu(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/input.gif'/>&nbsp;表单管理\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // List, add and recycle-bin links for forms, all under ../Pub and all carrying nid.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/pubManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>表单管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/Pubinfo.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>添加表单</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/PubRecycler.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>回收站</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Builds up to six level-2 branches from the Pub records of the current site, one for each
    /// PubType from 0 to 5. Each branch lists that type's entries with PubIsDel=0, newest first by
    /// Pubid descending. A type whose query returns null or no rows adds nothing, so the set of
    /// branches shown depends on the data.
    /// </summary>
    private void GetVote(StringBuilder sb)
    {
        // One B_Pub instance serves all six queries.
        B_Pub pbll = new B_Pub();
        // Query for PubType 0: entries not deleted, belonging to this site and of type 0. All
        // columns are requested, ordered by Pubid descending. The site id comes from running nid
        // through DataConverter.CLng.
        DataTable dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=0", "*", "Pubid desc");
        // The null check and the row count together guard the header, so a branch header never
        // appears without at least one child row.
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;评论管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            // One hidden level-3 leaf per row, in query order. The link carries the row's Pubid
            // and a fixed guang=guang pair instead of nid, and the PubName column becomes the link
            // text. For example, rows with Pubid 9 and 4 give two leaves, with 9 first.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
        // Same pattern for PubType 1 under the 投票管理 label. The dt variable is simply reassigned to
        // the new result.
        dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=1", "*", "Pubid desc");
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;投票管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
        // PubType 2, under the 活动管理 label, built the same way.
        dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=2", "*", "Pubid desc");
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;活动管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
        // PubType 3, under the 留言管理 label, built the same way.
        dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=3", "*", "Pubid desc");
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;留言管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
        // PubType 4, under the 问券调查管理 label, built the same way.
        dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=4", "*", "Pubid desc");
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;问券调查管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
        // PubType 5, under the 统计管理 label, the last of the six queries.
        dt = pbll.Select_Where("PubIsDel=0 and PubSiteID=" + DataConverter.CLng(nid) + " and PubType=5", "*", "Pubid desc");
        if (dt != null && dt.Rows.Count > 0)
        {
            sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/vote.gif'/>&nbsp;统计管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
                sb.Append("    <td align='left'>\n");
                sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Pub/ViewPub.aspx?Pubid=" + dt.Rows[i]["Pubid"] + "&guang=guang'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>" + dt.Rows[i]["PubName"] + "</a>\n");
                sb.Append("    </td>\n");
                sb.Append("</tr>\n");
            }
        }
    }
    /// <summary>
    /// Information collection: a closed level-2 branch holding one hidden level-3 link to
    /// collection management with nid.
    /// </summary>
    private void GetInfoCollect(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/gather.gif'/>&nbsp;信息采集管理\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("       <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CollectionManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>Web页面信息采集</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// The deepest group: a level-2 branch whose children mix level-3 leaves with three level-3
    /// sub-branches (keyword analysis, page metadata, site map), each of which holds level-4
    /// leaves. None of the links in this group carry nid.
    /// </summary>
    private void GetSearch(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/seo.gif'/>&nbsp;搜索引擎优化 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The first plain level-3 leaf, pointing to the search-engine indexing query page.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Nsearch/Search.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'> 搜索引擎收录查询</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // A sub-branch row has two spacers, then its own plus toggle with isOpen="false", then
        // itemContainer.gif. Its level-4 children follow directly after it.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;关键字分析\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'> 关键字排名查询 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>关键字搜索量查询</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // Back at level 3 after the keyword sub-branch, with two more plain leaves before the next
        // sub-branch.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Nsearch/alexaRank.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>  Alexa排名查询 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'> PageRank查询 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The page-metadata sub-branch, followed by its level-4 children.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;页面元数据(Meta) \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>页面元数据查询</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>页面元数据设置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("       <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>页面元数据匹配</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The site-map sub-branch, whose two level-4 leaves link to the configuration and
        // submission pages under ../Content.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;站点地图(SiteMap) \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/SiteMap.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>站点地图配置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/HandinMapXml.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>站点地图提交</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Traffic statistics: a level-2 branch containing a summary leaf, four level-3 sub-branches
    /// (site traffic, time-based, source and client statistics), each with level-4 leaves, and a
    /// final settings leaf.
    /// </summary>
    private void GetFlowRate(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/count.gif'/>&nbsp;流量统计管理 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The summary leaf links to ../VisitOn/StatInfoListReport.aspx without nid.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatInfoListReport.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>统计摘要</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The site-traffic sub-branch, whose four level-4 leaves follow.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;站点流量统计 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>栏目流量统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>内容流量统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>内容流量排名</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>文件下载排名</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The time-based sub-branch, whose leaves link to the visitor report and the time reports.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;分时统计 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatVisitorReport.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>最近访问统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The time reports all use StatTimeReport.aspx and differ only in their query string:
        // w=day, w=month, w=year, and w=year with type=all, labelled in that order as 24-hour,
        // daily, monthly and yearly statistics.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatTimeReport.aspx?w=day'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>24小时统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatTimeReport.aspx?w=month'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>天统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatTimeReport.aspx?w=year'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>月统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../VisitOn/StatTimeReport.aspx?w=year&type=all'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>年统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The source sub-branch, with two level-4 leaves.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;来源统计 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>受访页面统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>来访网址统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The client sub-branch, with operating-system and browser leaves.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/itemContainer.gif'/>&nbsp;客户端统计 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>操作系统统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='4' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>浏览器统计</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // Back at level 3 for the final statistics-settings leaf.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>修改统计设置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// In-site link management: a closed level-2 branch with two hidden level-3 links under
    /// ../Content, neither carrying nid.
    /// </summary>
    private void GetSiteUrl(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/innerlink.gif'/>&nbsp;站内链接管理 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/Addlinkhttp.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>站内链接管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/tjlink.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>站内链接设置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Advertising: a closed level-2 branch with hidden leaves for ad-zone management and ad
    /// management.
    /// </summary>
    private void GetAD(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);'  isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/advertisement.gif'/>&nbsp;广告管理 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/ADZoneManage.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>版位管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/ADManage.aspx'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>广告管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// File management is a single hidden level-2 leaf rather than a branch, so it sits directly
    /// under the 功能管理 header and carries nid.
    /// </summary>
    private void GetSiteFile(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/file.gif'/>&nbsp;<a href='../File/UploadFile.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>文件管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Archiving: a closed level-2 branch with two hidden level-3 links under ../File, for
    /// archiving data and querying archived data, both carrying nid.
    /// </summary>
    private void GetPigeonhole(StringBuilder sb)
    {
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/Card.gif'/>&nbsp;归档管理\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../File/Pigeonhole.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>数据归档</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../File/SelectPigeonhole.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>归档数据查询</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    private void GetDataBak(StringBuilder sb)
    {
    }
    private void GetThird(StringBuilder sb)
    {
    }
    /// <summary>
    /// Writes its own level-1 header, starting closed, followed by three hidden level-2 leaves for
    /// templates, labels and styles, each carrying nid. It writes the header every time it runs, so
    /// it must be called at most once per page, which both branches of Page_Load respect.
    /// </summary>
    private void GetDisplay(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='1' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("         <img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/template.gif'/>&nbsp;显示管理 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // The template link is relative, while the label and style links below use absolute
        // /ManageSite/Template paths.
        sb.Append("         <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Template/TemplateManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>模板管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/Template/LabelManage.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>标签管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/Template/CssManage.aspx?nid=" + nid + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>风格管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Configuration group: a level-1 header that starts closed, and five hidden level-2 leaves
    /// under ../Config for channel, upload, image watermark, mail and default generation settings,
    /// each carrying nid.
    /// </summary>
    private void GetDeploy(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='1' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='../Images/plus.gif'/><img src='../Images/configuration.gif'/>&nbsp;配置管理 \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/AtionSite.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>频道配置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/Ationupload.aspx?nid=" + nid + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>上传文件配置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/Watermark.aspx?nid=" + nid + " ' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>图片水印配置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/AtionMail.aspx?nid=" + nid + " 'target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>邮件发送配置</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("<td align='left'>\n");
        sb.Append("<img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/Ationcreate.aspx?nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>默认生成配置</a>\n");
        sb.Append("</td>\n");
        sb.Append("</tr>\n");
    }
    /// <summary>
    /// Generation group: a level-1 header that starts closed, and five hidden level-2 leaves that
    /// all point to CreateHtmlContent.aspx. Only the type value changes, from 1 to 5, for the home
    /// page, column pages, content pages, single pages and topic pages in that order, and nid
    /// follows it.
    /// </summary>
    private void GetProduced(StringBuilder sb)
    {
        sb.Append("<tr style='display:' treeItemLevel='1' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/create.gif'/>&nbsp;生成管理\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        // Here type comes before nid in the query string, unlike the other links, where nid is the
        // first parameter.
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CreateHtmlContent.aspx?type=1&nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>生成首页</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CreateHtmlContent.aspx?type=2&nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>生成栏目页</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CreateHtmlContent.aspx?type=3&nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>生成内容页</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CreateHtmlContent.aspx?type=4&nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>生成单页</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:none' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Content/CreateHtmlContent.aspx?type=5&nid=" + nid + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>生成专题页</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
}

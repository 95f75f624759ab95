/*
 * Builds the system-tools section of a left-hand navigation tree as HTML table rows and puts them
 * into Label1. Page_Load checks the login, shows the current site's node name when a site is
 * selected, and then decides which sections to add. Admins of any type other than 3 get every
 * section. Type-3 admins get only the sections their permissions allow. Each section is a header
 * method followed by its list method, and both append to one shared StringBuilder. The info and
 * functions flags decide whether some header rows are written.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class ManageSite_Guide_SiteSysGuide : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the login check, the current admin record and the permission lookups used by
    /// Page_Load.
    /// </summary>
    B_Admin babll = new B_Admin();
    /// <summary>
    /// Gates the configuration header, so GetConfig writes it at most once on this page instance;
    /// GetReadRule and GetTool also set it to false.
    /// </summary>
    bool info = true;
    /// <summary>
    /// Gates GetReadRule. It starts true and no code here changes it, so that row is written
    /// whenever GetReadRule is called.
    /// </summary>
    bool functions = true;
    B_Node bnbll = new B_Node();
    /// <summary>
    /// Holds the selected site id when it is not "0", and otherwise stays "". The generated links
    /// read function.GetSiteID directly rather than this field.
    /// </summary>
    string nid = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check must run before GetAdminLogin and ChkPermissions read the admin record
        // below.
        babll.CheckIsLogin();
        // "0" means no site is selected, and sitename then keeps its markup text. For example,
        // GetSiteID "5" is converted by CLng to 5, and node 5's NodeName is shown.
        if (function.GetSiteID != "0")
        {
            nid = function.GetSiteID;
            sitename.InnerHtml = bnbll.GetNode(DataConverter.CLng(nid)).NodeName;
        }
        // The tree is expressed only by row order and each row's treeItemLevel, so each header
        // must be appended directly before its own list rows.
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Admins of any type except 3 get all three sections, with no permission checks.
        if (babll.GetAdminLogin().AdminType != 3)//如果是管理员
        {
            GetConfig(sb);
            GetConfiglist(sb);
            GetReadRule(sb);
            GetReadRulelist(sb);
            GetTool(sb);
            GetToollist(sb);
        }
        else
        {

            // Each section pair depends on its own permission key. A type-3 admin holding only
            // "GetTool" gets the tool header followed by its five links.
            if (babll.ChkPermissions("GetConfig"))
            {
                GetConfig(sb);
                GetConfiglist(sb);
            }
            if (babll.ChkPermissions("GetReadRule"))
            {
                // GetReadRulelist appends nothing, so this section is the single
                // access-restriction row.
                GetReadRule(sb);
                GetReadRulelist(sb);
            }
            if (babll.ChkPermissions("GetTool"))
            {
                GetTool(sb);
                GetToollist(sb);
            }
        }
        // When no rows were appended, Label1 is not assigned and keeps its declared text.
        // Otherwise the rows are wrapped in one full-width table.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            Label1.Text = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">" + sb.ToString() + "</table>";
        }
    }

    /*系统配置管理*/
    private void GetConfig(System.Text.StringBuilder sb)
    {
        // The header carries a minus image with isOpen="true", so the section starts expanded, and
        // clicking the image calls displayChildren.
        if (info)
        {
            sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td  align='left'>\n");
            sb.Append("        <img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/configuration.gif\"/>&nbsp;系统配置管理\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            info = false;
        }
    }
    /*系统配置-list*/
    private void GetConfiglist(System.Text.StringBuilder sb)
    {
        // Writes three visible level-2 rows, indented by two empty spacer images and an item icon.
        // Each link opens in the site_right frame and passes nid with the current site id.
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Sitefunction/SystemSet.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>系统设置 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../Config/AtionMail.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>邮件设置</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>许可证管理</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
    /*后台限制访问管理*/
    private void GetReadRule(System.Text.StringBuilder sb)
    {
        if (functions)
        {
            // A level-1 row that is itself a link, with no toggle image. An empty spacer takes the
            // toggle's place so its icon lines up with the other headers.
            sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td  align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img align=\"absmiddle\" src=\"/ManageSite/Images/restriction.gif\"/><a href='../SysTools/AccessRestriction.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>后台访问限制</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            info = false;
        }
    }
    /*后台限制访问管理-list*/
    private void GetReadRulelist(System.Text.StringBuilder sb)
    {        
    }
    /*实用工具*/
    private void GetTool(System.Text.StringBuilder sb)
    {
        // Same header layout as the configuration section but with a different icon. It writes no
        // flag check of its own, so it is added on every call.
        sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td  align='left'>\n");
        sb.Append("        <img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/utils.gif\"/>&nbsp;实用工具\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        info = false;
    }
    /*实用工具-list*/
    private void GetToollist(System.Text.StringBuilder sb)
    {
        // Writes five level-2 link rows. The log-management link adds Cate=1 ahead of nid in its
        // query string.
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../SysTools/LogManage.aspx?Cate=1&nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>系统日志管理</a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../SysTools/console_parameter.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>服务器参数查看</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>加密字符串</a> \n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>执行SQL命令 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
        sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("    <td align='left'>\n");
        sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='/ManageSite/test.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>清空数据库日志 </a>\n");
        sb.Append("    </td>\n");
        sb.Append("</tr>\n");
    }
}

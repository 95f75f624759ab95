/*
 * Builds the admin-management, user-management and user-center sections of the left navigation
 * tree as HTML rows and puts them into Label1. Page_Load checks the login, reads the current admin
 * once, and picks sections by AdminType. Type-3 admins are further filtered by permission keys.
 * Each section method appends its header row and then its child rows to the same StringBuilder.
 * The sections are always added in the same order: admin management, users, then user center. Row
 * order and each row's treeItemLevel together encode the tree that the client script expands and
 * collapses.
 */
using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class ManageSite_LeftGuide_UserManageGuide : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the login check, the admin record and the ChkPermissions lookups.
    /// </summary>
    B_Admin babll = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Must run before GetAdminLogin, because the branches below depend on the returned admin
        // record.
        babll.CheckIsLogin();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Read once here and reused by all three type checks.
        M_AdminInfo info = babll.GetAdminLogin();
        // Needs both AdminType 1 and RoleList exactly equal to the string "1". A type-1 admin
        // whose RoleList is, for example, "1,2" matches no branch and gets an empty menu.
        if (info.AdminType == 1 && info.RoleList == "1")//如果是系统管理员
        {
            GetManage(sb);
            GetUser(sb);
            GetUserManage(sb);
        }
        // These are separate ifs, but AdminType holds one value, so at most one branch runs. Type
        // 2 gets only the admin-management section and is not checked for permissions.
        if (info.AdminType == 2)//如果是栏目管理员
        {
            GetManage(sb);
        }
        // Each section depends on its own key. An admin holding "UserManage" and "UserConfigure"
        // but not "AdminManage" gets the user section and then the user-center section.
        if (info.AdminType == 3)//如果是普通管理员
        {
            if (babll.ChkPermissions("AdminManage"))
            {
                GetManage(sb);
            }
            if (babll.ChkPermissions("UserManage"))
            {
                GetUser(sb);
            }
            if (babll.ChkPermissions("UserConfigure"))
            {
                GetUserManage(sb);
            }
        }
        // Stays empty for any other AdminType, or for a type-1 admin without RoleList "1". In that
        // case Label1 is not assigned and keeps its declared text.
        if (!string.IsNullOrEmpty(sb.ToString()))
        {
            Label1.Text = "<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" style=\"width:100%;\">" + sb.ToString() + "</table>";
        }
    }
    /// <summary>
    /// 管理员管理
    /// </summary>
    private StringBuilder GetManage(StringBuilder sb)
    {
        // Writes an expanded level-1 header (minus image, isOpen="true") followed by four level-2
        // link rows. It returns the same builder it was given, and Page_Load ignores the return
        // value.
        sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("<td  align='left'>\n");
        sb.Append("<img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/administrator.gif\"/>&nbsp;管理员管理\n");
        sb.Append("</td>\n");
        sb.Append("</tr>\n");
        {
            // The bare braces only group each row's Append calls and declare no locals, so they do
            // not change behaviour.
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            // Two empty spacer images plus the item icon give the level-2 indent. The link opens
            // in the site_right frame and carries nid with the current site id.
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/AddRole.aspx?nid=" + function.GetSiteID + "'  onclick='openFolderByA(this);' target='site_right' isTreeLink='true'>创建角色</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/RoleManage.aspx?nid=" + function.GetSiteID + "' onclick='openFolderByA(this);' target='site_right' isTreeLink='true'>管理角色</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/AddManage.aspx?nid=" + function.GetSiteID + "' onclick='openFolderByA(this);' target='site_right'  isTreeLink='true'>添加管理员</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/AdminManage.aspx?nid=" + function.GetSiteID + "' onclick='openFolderByA(this);' target='site_right'  isTreeLink='true'>管理员管理</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        return sb;
    }
    /// <summary>
    /// 用户管理
    /// </summary>
    private StringBuilder GetUser(StringBuilder sb)
    {
        // The user section header, expanded by default like the admin-management header.
        sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("<td  align='left'>\n");
        sb.Append("<img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/user.gif\"/>&nbsp;用户管理\n");
        sb.Append("</td>\n");
        sb.Append("</tr>\n");
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/AddUser.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>添加用户</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/UserManage.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>用户管理</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            // Opens a nested group: a level-2 row that is not a link, with a plus image and
            // isOpen='false' so that it starts collapsed.
            sb.Append("<tr style='display:' treeItemLevel='2' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img style='cursor:pointer;' onClick='displayChildren(this);' isOpen='false' src='/ManageSite/Images/plus.gif'/><img src='/ManageSite/Images/email.gif'/>&nbsp;用户邮件群发 \n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            // The six level-3 rows start with display:none and stay hidden until the group's
            // toggle is clicked. Three spacer images indent them one step deeper than level 2.
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/RegValidateMail.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>邮件内容管理</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/SendMailList.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>发送邮件管理</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/MailListManage.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>邮件列表管理</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/SubscribeTypeList.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>订阅管理</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/AddMail.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>邮件发送</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
            sb.Append("<tr style='display:none' treeItemLevel='3' onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("    <td align='left'>\n");
            sb.Append("        <img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/empty.gif'/><img src='/ManageSite/Images/item.gif'/>&nbsp;<a href='../User/MailIdiographList.aspx?nid=" + function.GetSiteID + "'  target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>签名管理</a>\n");
            sb.Append("    </td>\n");
            sb.Append("</tr>\n");
        }
        {
            // Returns to level 2 after the mail group. These rows must come after all of the
            // level-3 rows, because the tree is inferred from row order.
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/GroupManage.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>用户组管理</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../User/SystemUserModel.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>用户类型与字段</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        return sb;
    }
    /// <summary>
    /// 用户中心设置
    /// </summary>
    private StringBuilder GetUserManage(StringBuilder sb)
    {
        // The user-center header reuses the user.gif icon from the user section and also starts
        // expanded.
        sb.Append("<tr style='display:' treeItemLevel='1' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
        sb.Append("<td  align='left'>\n");
        sb.Append("<img align=\"absmiddle\" style=\"cursor:pointer;\" onClick=\"displayChildren(this);\" isOpen=\"true\" src=\"/ManageSite/Images/minus.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/user.gif\"/>&nbsp;用户中心设置\n");
        sb.Append("</td>\n");
        sb.Append("</tr>\n");
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            // This link is relative and resolves against the page's own URL.
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='../Config/UserConfig.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>用户注册设置</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        {
            sb.Append("<tr style='display:' treeItemLevel='2' class=\"tdbg\" onmouseover=\"this.className='tdbg-dark';\" onmouseout=\"this.className='tdbg';\">\n");
            sb.Append("<td  align='left'>\n");
            // This link is rooted at the site root instead. Both links pass nid with the current
            // site id.
            sb.Append("<img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/empty.gif\"/><img align=\"absmiddle\" src=\"/ManageSite/Images/item.gif\"/>&nbsp;<a href='/ManageSite/user/ActionConfig.aspx?nid=" + function.GetSiteID + "' target='site_right' onclick='openFolderByA(this);' isTreeLink='true'>用户投稿设置</a>\n");
            sb.Append("</td>\n");
            sb.Append("</tr>\n");
        }
        // Returns the builder it was given, with the three rows appended.
        return sb;
    }
}

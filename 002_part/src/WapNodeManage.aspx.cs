/*
 * Shows the WAP node tree for administrators in a Repeater. Every request first checks for
 * multiple logins and the NodeManage permission. On first load it optionally deletes one node and
 * then binds GetNodeList(0). The public and protected helpers are called from the markup for each
 * row to build tree icons, type labels, action links and show/hide attributes. Several of them
 * query bll again for each row. Button3_Click deletes every posted node id.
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
using System.Globalization;
using EvreTix.Components;

public partial class manage_WapNodeManage : System.Web.UI.Page
{
    EvreTix.BLL.B_WapNode bll = new EvreTix.BLL.B_WapNode();
    protected void Page_Load(object sender, EventArgs e)
    {
        B_Admin badmin = new B_Admin();
        badmin.CheckMulitLogin();
        // This check runs on postbacks too, not only on first load.
        if (badmin.ChkPermissions("NodeManage") == false)
        {
            function.WriteErrMsg("没有权限进行此项操作");
        }
        if (!this.Page.IsPostBack)
        {
            string menu = Request.QueryString["menu"];
            // The delete link built by GetOper passes NodeID. Query keys ignore case, so it
            // arrives here as nodeid, and the delete runs before the list is bound.
            if (menu == "delete")
            {
                int NodeID = DataConverter.CLng(Request.QueryString["nodeid"]);
                bll.DelNode(NodeID);
            }

            DataTable dt = bll.GetNodeList(0);
            Repeater1.DataSource = dt;
            Repeater1.DataBind();
        }

    }
    /// <summary>
    /// Builds the tree cell for a row. It adds depth-1 vertical-line images and then a branch
    /// image; depth 3 gives two tree_line4 images plus t.gif, and depth 0 gives none. Next comes
    /// plus.gif if the node has children or singlepage.gif if not. Last comes the name, linked to
    /// EditNode.aspx except for NodeID "0".
    /// </summary>
    public string GetIcon(string NodeName, string NodeID, string Depth)
    {
        string start;
        int mDepth = DataConverter.CLng(Depth);

        start = "";
        if (mDepth > 0)
        {
            for (int k = 1; k <= mDepth - 1; k++)
            {
                start = start + "<img src=\"/Images/TreeLineImages/tree_line4.gif\" border=\"0\" width=\"19\" height=\"20\" />";       }
            start = start + "<img src=\"/Images/TreeLineImages/t.gif\" border=\"0\" />";        }

        DataTable dt = bll.GetNodeChildList(DataConverter.CLng(NodeID));
        if (dt.Rows.Count > 0)
        {
            start = start + "<img src=\"/Images/TreeLineImages/plus.gif\" border=\"0\" />";   }
        else
        {
            start = start + "<img src=\"/Images/TreeLineImages/singlepage.gif\" border=\"0\" />";       }

        if (NodeID != "0")
        {
            start = start + "<span><a href=\"EditNode.aspx?NodeID=" + NodeID + "\">" + NodeName + "</a></span>";       }
       else
        {
            start = start + "<span>" + NodeName + "</span>";     }


        return start;
    }

    /// <summary>
    /// Values 0 to 3 map to root, column, single-page and external-link labels; any other value
    /// gives an empty string.
    /// </summary>
    public string GetNodeType(string NodeType)
    {
        int NodeTypeInt = DataConverter.CLng(NodeType);
        string strTypeInfo = "";
        if (NodeTypeInt == 0)
        {
            strTypeInfo = "根节点";
        }
        if (NodeTypeInt == 1)
        {
            strTypeInfo = "栏目节点";
        }

        if (NodeTypeInt == 2)
        {
            strTypeInfo = "单页节点";
        }

        if (NodeTypeInt == 3)
        {
            strTypeInfo = "外部链接";
        }



        return strTypeInfo;
    }


    /// <summary>
    /// All three links (add child, edit, delete with a confirm prompt) are always present. A sort
    /// link is added only when the node's Child count is above zero, and checking that costs one
    /// GetSelect per row.
    /// </summary>
    public string GetOper(string NodeID)
    {
        string oper = "";

        oper = "<a href=\"AddWapNode.aspx?PNodeid=" +NodeID + "\">添加节点</a> | " +
                           "<a href=\"AddWapNode.aspx?menu=edit&NodeID=" + NodeID + "\">修改</a> | " +
                          "<a href=\"WapNodeManage.aspx?menu=delete&NodeID=" + NodeID + "\" OnClick=\"return confirm('确实要删除此节点吗？');\">删除</a>";
         

         

       if (bll.GetSelect(DataConverter.CLng( NodeID)).Child > 0)
        {
            oper = oper + " | <a href=\"SetNodeOrder.aspx?ParentID=" + NodeID + "\">节点排序</a>";
         
        }




         return oper;

    }


    /// <summary>
    /// Lower-cases the configured management folder with the current culture so the markup can use
    /// it in paths.
    /// </summary>
    public string GetManagePath()
    {
        return SiteConfig.SiteOption.ManageDir.ToLower(CultureInfo.CurrentCulture);
    }

    protected void Button3_Click(object sender, EventArgs e)
    {
        // A missing Item field becomes an empty string, so the loop below does nothing. The
        // success alert is written in every case, whatever GetDelete returns.
        string deid = Request.Form["Item"] ?? "";
        // RemoveEmptyEntries drops blanks left by stray commas, and Trim removes spaces around
        // each id.
        string[] strArr = deid.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        int i;
        for (i = 0; i < strArr.Length; i++)
        {
            
          bll.GetDelete(DataConverter.CLng(strArr[i].Trim().ToString()));
        }
        Response.Write("<script language=javascript>alert('批量删除成功!');location.href='WapNodeManage.aspx';</script>");
    }

    /// <summary>
    /// Returns attributes for a row's expander. Rows whose node has a parent other than 0 and Depth
    /// above 2 start hidden. Any node with children also gets onclick="showlist(id,0,2)". For
    /// example, a depth-3 node with children is hidden but can still be opened.
    /// </summary>
    protected string ShoworHidden(object id)
    {
        int pid = DataConverter.CLng(id);
        int classtype = 2;
        if (bll.GetSelect(pid).PNodeid != 0 && bll.GetSelect(pid).Depth > 2)
        {
            if (bll.GetNodeListCount(pid) > 0)
            {
                return "style=\"display:none\" onclick=\"showlist(" + pid.ToString() + ",0," + classtype + ")\"";
            }
            else
            {
                return "style=\"display:none\" ";
            }
        }
        else
        {
            if (bll.GetNodeListCount(pid) > 0)
            {
                return "onclick=\"showlist(" + pid.ToString() + ",0," + classtype + ")\"";
            }
            else
            {
                return "";
            }
        }
    }
    protected string Getprid(object id)
    {
        return id.ToString();

    }
    /// <summary>
    /// Returns the parent id (PNodeid) of the node, as text.
    /// </summary>
    protected string Getprname(object id)
    {
        int pid = DataConverter.CLng(id);
        return bll.GetSelect(pid).PNodeid.ToString();

    }
}

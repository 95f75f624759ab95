/*
 * Builds the navigation TreeView on first load after checking the admin login. Its single root,
 * "首页", links to a page chosen by the t query value. B_WapNode.InitTreeNode then fills the root's
 * children, and it receives the same t value.
 */
using System;
using System.Globalization;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.BLL;
using System.Web.UI.WebControls;

public partial class manage_WAP_WapTree : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        int tType = 0;

        if (!Page.IsPostBack)
        {
            B_Admin badmin = new B_Admin();
            badmin.GetAdminLogin();

            // A missing t means type 0; any other text is converted by DataConverter.CLng.
            if (!string.IsNullOrEmpty(Request.QueryString["t"]))
            {
                tType = DataConverter.CLng(Request.QueryString["t"]);
            }
            else
            {
                tType = 0;
            }

            EvreTix.BLL.B_WapNode bll = new EvreTix.BLL.B_WapNode();

            string url = "";
            // Type 0 opens the order list for nodeid 0, type 1 does not navigate ("#"), type 2
            // opens the recycle page, and any other value opens the content manager.
            switch (tType)
            {
                case 0:
                    url = "~/" + GetManagePath() + "/wap/manageOrder.aspx?nodeid=0";
                    break;
                case 1:
                    url = "#";
                    break;
                case 2:
                    url = "~/" + GetManagePath() + "/Content/ContentRecycle.aspx";
                    break;
                default:
                    url = "~/" + GetManagePath() + "/Content/ContentManage.aspx";
                    break;
            }

            TreeNode tnTop = new TreeNode();
            tnTop.Value = "0";
            tnTop.Text = "首页";
            tnTop.NavigateUrl = url;
            // Links open in the frame named main_right.
            tnTop.Target = "main_right";
            tnTop.ToolTip = "根节点";
            this.tvNav.Nodes.Add(tnTop);
            // The tree's onclick calls the page's chechs() script to clear the node selection.
            this.tvNav.Attributes.Add("onclick", "chechs();");//为了取消节点的选中
            bll.InitTreeNode(tnTop.ChildNodes, 0, tType);

            // Depth 1 shows the root's direct children expanded when the page loads.
            this.tvNav.ExpandDepth = 1;
            tnTop.SelectAction = TreeNodeSelectAction.Expand;

        }
    }

    private string GetManagePath()
    {
        return SiteConfig.SiteOption.ManageDir.ToLower(CultureInfo.CurrentCulture);
    }
}

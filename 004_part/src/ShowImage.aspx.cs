/*
 * Shows one of the user's saved prints, picked by the PID query value, with links to its
 * neighbours. Page_Load sets the user and site labels and stores PID, then GetCurentPic builds the
 * previous and next links.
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
using EvreTix.Components;

public partial class User_PrintServer_ShowImage : System.Web.UI.Page
{
    B_Print bpbll = new B_Print();
    int pid;
    private B_User bubll = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        LblUserName.Text = bubll.GetLogin().UserName;
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName; 
        if (Request.QueryString["PID"] != null)
        {
            // Without PID, pid stays 0.
            pid = DataConverter.CLng(Request.QueryString["PID"]);
        }
        GetCurentPic();
    }


    private void GetCurentPic()
    {
        bpbll.GetSelect(pid);
        // The order must match the list page (newest first) so that previous and next step through
        // the same sequence.
        DataTable dt = bpbll.Select_Where(" P_UserID=" + bubll.GetLogin().UserID, " * ", " P_AddTime desc");
        int currentRow = 0;   // 做一个循环用于查找传进来的 P_ID

        // Linear search for the row whose P_ID equals pid. If no row matches, currentRow ends
        // equal to the row count.
        for (currentRow = 0; currentRow < dt.Rows.Count; currentRow++)
        {
            if (dt.Rows[currentRow]["P_ID"].ToString() == pid.ToString())
            {
                break;
            }
        }

       
        //得到当前编号，绑定上一页和下一页的连接
        if ((currentRow - 1) >= 0)
        {
            this.tdUp.InnerHtml = "<a href='?PID=" + dt.Rows[currentRow - 1]["P_ID"].ToString() + "'>上一张</a>";
        }
        if (currentRow + 1 < dt.Rows.Count)
        {
            this.tdDown.InnerHtml = "<a href='?PID=" + dt.Rows[currentRow + 1]["P_ID"].ToString()+ "'>下一张</a>";
        }
    }
}

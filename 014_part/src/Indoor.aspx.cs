/*
 * Places the logged-in user in a shop's indoor scene. It finds the shop's owner row and scene from
 * the ShopID query value, fills the background and layout strings, and marks whether the user owns
 * the shop. It then writes the shop and a remark onto the user's show-user row. A "Mone=logout"
 * request clears the shop on that row and writes a redirect script to Default.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using EvreTix.DAL;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public partial class InDoorPage : System.Web.UI.Page, IRequiresSessionState
{
    B_Duser bdll = new B_Duser();
    B_Dbooth bdbll = new B_Dbooth();
    B_Dscene bds = new B_Dscene();
    B_DShowUser bdsbll = new B_DShowUser();
    B_User bubll = new B_User();
    /// <summary>
    /// Stays empty unless the logged-in user's ID equals the Duid on the shop's owner row, in which
    /// case it becomes "1".
    /// </summary>
    protected string usertype = "";
    protected string div="";
    protected string bgimage = "";
    /// <summary>
    /// Holds the part of the scene's DSceneDIV after the '|' separator, later copied into D_Remark.
    /// </summary>
    string remark = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs before GetLogin supplies the user ID used below.
        bubll.CheckIsLogin();
        string ShopID="";
        M_DShowUser md=new M_DShowUser();
        M_Dscene mds = new M_Dscene();
        int userid = bubll.GetLogin().UserID;
        // Both branches read only the first matching show-user row.
        DataTable dtuser = bdsbll.Select_Where(" D_ShowUserid=" + userid, " D_Sid ", "");
        if (Request.QueryString["Mone"] != null && Request.QueryString["Mone"].ToString()=="logout")
        {
            if (dtuser.Rows.Count > 0)
            {
                md = bdsbll.GetSelect(DataConverter.CLng(dtuser.Rows[0]["D_Sid"].ToString()));
                md.D_ShopID = 0;
                md.D_Remark = "";
                // Moves the stored position by 2 on both axes when leaving, so (100,50) becomes
                // (102,52).
                md.D_ShowX = md.D_ShowX + 2;
                md.D_ShowY = md.D_ShowY + 2;
                md.DupdateTime = DateTime.Now;
                bdsbll.GetUpdate(md);
            }
            // Writing the script does not stop the method, so a ShopID in the same request is
            // still handled below.
            Response.Write("<script>location.href='Default.aspx'</script>");
        }
        if (Request.QueryString["ShopID"] != null)
        {
            // Only the first owner row whose DuShow equals the shop ID is read.
            DataTable dt = bdll.Select_Where(" DuShow=" + DataConverter.CLng(Request.QueryString["ShopID"].ToString()), " * ", "");
            ShopID = Request.QueryString["ShopID"].ToString();
            if (dt.Rows.Count > 0)
            {
                mds = bds.GetSelect(DataConverter.CLng(dt.Rows[0]["Dscene"].ToString()));
                bgimage = mds.DSceneBG;
                div = mds.DSceneDIV;
                string[] str = new string[2];
                if (!string.IsNullOrEmpty(mds.DSceneDIV))
                {
                    // "layout|10,20" gives div "layout" and remark "10,20". With no '|', remark
                    // stays empty. Empty entries are dropped, so "|10,20" makes div "10,20" and
                    // leaves remark empty.
                    str = mds.DSceneDIV.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    div = str.Length > 0 ? str[0] : "";
                    remark = str.Length > 1 ? str[1] : "";
                }
            }  
            if (dtuser.Rows.Count > 0)
            {
                if(dt.Rows.Count > 0 && dt.Rows[0]["Duid"].ToString()==userid.ToString())
                {
                    usertype = "1";
                }
                md = bdsbll.GetSelect(DataConverter.CLng(dtuser.Rows[0]["D_Sid"].ToString()));
                md.D_ShopID = DataConverter.CLng(ShopID);
                // With a layout and a remark the remark is stored. With a layout but no remark the
                // earlier D_Remark is kept. With no layout the remark falls back to "10,15".
                if (!string.IsNullOrEmpty(div))
                {
                    if (!string.IsNullOrEmpty(remark))
                    {
                        md.D_Remark = remark;
                    }
                }
                else
                {
                    md.D_Remark = "10,15";
                }           
                md.DupdateTime = DateTime.Now;
                bdsbll.GetUpdate(md);
            }
        }
    }

    /// <summary>
    /// Returns 20 to 29, since Next(10) yields 0 to 9.
    /// </summary>
    private int GetRandom()
    {
        int intVal = 0;
        Random r = new Random();
        intVal = r.Next(10);
        intVal += 20;
        return intVal;
    }


    public string getuserid()
    {
        return bubll.GetLogin().UserID.ToString();
    }
}

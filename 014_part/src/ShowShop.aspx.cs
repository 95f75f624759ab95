/*
 * Regenerates /Config/ShowMove.xml on every load. It first collects the Duid values of all user
 * rows with Dislogin=1, then reads the show-user rows for those ids. For each show row it writes
 * an element with the user id, X/Y coordinates, a type label, the escaped company name and an
 * image address. CheckUid maps each show row back to its user row, which supplies the type and
 * company name.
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

public partial class _3D_ShowShop : System.Web.UI.Page
{
    B_Duser budll = new B_Duser();
    B_DShowUser busdll = new B_DShowUser();
    B_User bu = new B_User();
    protected void Page_Load(object sender, EventArgs e)
    {
        DataTable dt = budll.Select_Where(" Dislogin=1", " * ", "");
        StringBuilder sbs = new StringBuilder();

        // When no user has Dislogin=1, nothing is written and the existing XML file stays as it
        // was.
        if (dt.Rows.Count > 0)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sbs.Append(dt.Rows[i]["Duid"] + ",");
            }

            string deid = sbs.ToString();
            // The trailing comma is removed so the list is valid inside IN (...). For example, ids
            // 3 and 7 give "3,7," and then "3,7".
            if (deid.EndsWith(","))
            {
                deid = deid.Substring(0, deid.LastIndexOf(","));
            }

            DataTable dtshow = busdll.Select_Where(" D_ShowUserid in (" + deid + ")", " * ", "");

            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            sb.Append("<Move>");
            if (dtshow.Rows.Count > 0)
            {
                for (int i = 0; i < dtshow.Rows.Count; i++)
                {
                    // CheckUid gives the index of the user row for this show row. If no row
                    // matches it returns 0, and the first user row is used.
                    int j = CheckUid(dt, DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"].ToString()));

                    bool sex = bu.GetUserBaseByuserid(DataConverter.CLng(dtshow.Rows[i]["D_ShowUserid"].ToString())).UserSex;

                    // Element names carry the row's D_Sid, so D_Sid 12 produces <DIV_12> ...
                    // </DIV_12>.
                    sb.Append("<DIV_" + dtshow.Rows[i]["D_Sid"].ToString() + ">");
                    sb.Append("<DIV_UserID>" + dtshow.Rows[i]["D_ShowUserid"].ToString() + "</DIV_UserID>");
                    sb.Append("<DIV_X>" + dtshow.Rows[i]["D_ShowX"].ToString() + "</DIV_X>");
                    sb.Append("<DIV_Y>" + dtshow.Rows[i]["D_ShowY"].ToString() + "</DIV_Y>");
                    // Dutype "0" gives the buyer label; any other value gives the seller label.
                    sb.Append("<DIV_type>" + (dt.Rows[j]["Dutype"].ToString() == "0" ? "买家" : "商家") + "</DIV_type>");
                    // SecurityElement.Escape replaces &, <, >, quote and apostrophe with entities,
                    // so a company name cannot break the XML structure.
                    sb.Append("<DIV_Name>" + System.Security.SecurityElement.Escape(dt.Rows[j]["Dcorp"].ToString()) + "</DIV_Name>");
                    sb.Append("<DIV_Img>" + (sex ? "http://www.showroom-images.example/upload/15/20081113/16.gif" : "http://www.showroom-images.example/upload/15/20081113/16.gif") + "</DIV_Img>");
                    sb.Append("</DIV_" + dtshow.Rows[i]["D_Sid"].ToString() + ">");
                }
            }
            sb.Append("</Move>");
            // The file is created first when missing, then overwritten in full with the new
            // document.
            if (!FileSystemObject.IsExist(HttpContext.Current.Server.MapPath("/Config/ShowMove.xml"), FsoMethod.File))
            {
                FileSystemObject.Create(HttpContext.Current.Server.MapPath("/Config/ShowMove.xml"), FsoMethod.File);
            }
            FileSystemObject.WriteFile(HttpContext.Current.Server.MapPath("/Config/ShowMove.xml"), sb.ToString());
        }

    }
    /// <summary>
    /// Linear scan that returns the index of the first row whose Duid equals uid. A result of 0
    /// cannot be told apart from a match on row 0.
    /// </summary>
    private int CheckUid(DataTable dt, int uid)
    {
        int i = 0;
        for (int j = 0; j < dt.Rows.Count; j++)
        {
            if (DataConverter.CLng(dt.Rows[j]["Duid"]) == uid)
            {
                i = j;
                break;
            }
        }
        return i;
    }
}

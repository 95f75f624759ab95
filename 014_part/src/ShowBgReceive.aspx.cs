/*
 * Answers a request for a scene's background as a small XML document. It reads the shop and scene
 * ids from the query string, and stores the scene on the matching record if the first row found
 * belongs to the logged-in user. It then writes the scene's background image inside a response
 * element.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;

public partial class _3D_showBgRe : System.Web.UI.Page
{
    protected B_Dscene bds = new B_Dscene();
    protected B_Duser bdu = new B_Duser();
    protected B_User bus = new B_User();

    protected void Page_Load(object sender, EventArgs e)
    {
        bus.CheckIsLogin();//Detection, intelligence can we log landing

        if (!IsPostBack)
        {

            // Both query keys must be present, because a missing key gives null and ToString then
            // throws.
            string shopid = Request.QueryString["shopid"].ToString();
            string scene = Request.QueryString["scen"].ToString();
            M_Dscene senecs = bds.GetSelect(DataConverter.CLng(scene));

            string xmlStr = "";

            // The shop id passes through CLng before it is joined in, so only a number reaches the
            // filter.
            DataTable dtable = bdu.Select_Where(" Dutype=1 and DuShow=" + DataConverter.CLng(shopid), " * ", "");
            // Only the first row's Duid is checked against the logged-in user. On a match the
            // scene is saved and bgname is added.
            if (dtable.Rows.Count > 0 && DataConverter.CLng(dtable.Rows[0]["Duid"]) == bus.GetLogin().UserID)
            {
                M_Duser mduser = bdu.ConvertMD(dtable);
                mduser.Dscene = DataConverter.CLng(scene);
                bdu.GetUpdate(mduser);

                xmlStr += "<bgname>" + mduser.Duserid + "</bgname>";
            }

            // bgimage is written whether or not the ownership check passed.
            string str = senecs.DSceneBG;
            xmlStr += "<bgimage>" + str + "</bgimage>";




            // Expires of zero minutes makes the XML expire at once.
            Response.Expires = 0;
            Response.ContentType = "text/xml";
            Response.Write("<response>");
            Response.Write(xmlStr);
            Response.Write("</response>");


        }
    }
}

/*
 * Shows the image for one page record. With an id in the query string, it loads that page, and
 * when its U_PageUrl holds two parts joined by '|', it points Image1 at the second part, two
 * folders up.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_Flex_span : System.Web.UI.Page
{
    protected B_MuPage tll = new B_MuPage();
    protected B_MuClass cll = new B_MuClass();
    protected B_MuTemp temp = new B_MuTemp();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["id"] != null)
        {
            int id = DataConverter.CLng(Request.QueryString["id"]);
            M_MuPage model = tll.GetSelect(id);
            int mclass = model.U_Class;
            M_MuClass cmodel = cll.GetSelect(mclass);

            int tid = model.U_Tid;
            M_MuTemp tmodel = temp.GetSelect(tid);
            string type = tmodel.Mu_Guige;
            string imgurl = model.U_PageUrl;
            // An empty URL, or one without '|', leaves Image1 unset.
            if (imgurl != "" && imgurl.IndexOf("|") > -1)
            {
                string[] imgurlarry = imgurl.Split('|');
                 Image1.ImageUrl = "../../" + imgurlarry[1];
            }
        }
    }
}

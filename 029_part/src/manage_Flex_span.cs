/*
 * Loads the record chosen by the id query value and shows the second "|"-separated segment of its
 * Mu_BackImg in Image1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public class manage_Flex_span : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Image Image1;
    protected HtmlForm form1;

    protected B_MuTemp tll = new B_MuTemp();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an id, Image1 keeps its markup settings.
        if (Request.QueryString["id"] != null)
        {
            int tlid = DataConverter.CLng(Request.QueryString["id"]);
            M_MuTemp tllm = tll.GetSelect(tlid);
            string g = tllm.Mu_Guige;
            string im = tllm.Mu_BackImg;
            // Only values containing "|" are used. For example, "a|img/b.jpg" splits so that
            // img[1] is "img/b.jpg", which gives the URL "../../img/b.jpg".
            if (im != "" && im.IndexOf("|") > -1)
            {
                string imn = im;
                string[] img = imn.Split(new string[] { "|" }, StringSplitOptions.None);
                Image1.ImageUrl = "../../" + img[1];
            }
        }

    }

}

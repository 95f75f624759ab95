/*
 * Creates a forum business object and model for each request; the load and submit handlers contain
 * no statements, so a visit or a submit changes nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class manage_BBS_ForumAdd : System.Web.UI.Page
{
    B_BBS_Forums bll = new B_BBS_Forums();
    M_BBS_Forums model = new M_BBS_Forums();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void sumit_Click(object sender, EventArgs e)
    {
        
    }
}

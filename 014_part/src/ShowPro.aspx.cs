/*
 * Shows one product, looked up by the id query value, by filling its labels on first load only,
 * and renders the product's large image through getproimg.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;

public partial class _3D_showPro : System.Web.UI.Page
{
    protected B_Dinformation info = new B_Dinformation();
    protected B_Duser bdu = new B_Duser();
    protected B_User bubll = new B_User();
    protected B_DShowUser bdsbll = new B_DShowUser();
    private B_Products bp = new B_Products();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A missing or empty id becomes 0 before the product lookup.
            int id =string.IsNullOrEmpty(Request.QueryString["id"]) ==true?0:DataConverter.CLng(Request.QueryString["id"]);
            M_Products model = bp.GetproductByid(id);
            work.Text = model.ProCode;//Item No
            Proname.Text = model.Proname;
            changjia.Text = model.Producer;
            chandi.Text = model.UpdateTime.ToShortDateString();
            Procontent.Text = model.Procontent;
            Proname2.Text = model.Proname;
            // A price whose text is "0" shows "Contact us"; any other price gets "usd" appended,
            // so 12.5 shows as "12.5usd".
            ShiPrice.Text = model.ShiPrice.ToString() == "0" ? "Contact us" : model.ShiPrice.ToString() + "usd";
            Clearimg.Text = getproimg(model.Clearimg); 
        }
    }

    /// <summary>
    /// Applies the same lowercase .gif/.jpg/.png test as the add page's helper, but builds a
    /// 220x200 tag one folder up; empty or other paths get the nopic placeholder.
    /// </summary>
    public string getproimg(string type)
    {
        string tempst;
        if (!string.IsNullOrEmpty(type))
        {
            type = type.ToLower();
        }
        if (!string.IsNullOrEmpty(type))
        {
            if (type.IndexOf(".gif") > -1 || type.IndexOf(".jpg") > -1 || type.IndexOf(".png") > -1)
            {
                tempst = "<img src=../" + type + " border=0 width=220 height=200>";
            }
            else
            {
                tempst = "<img src=../UploadFiles/nopic.gif border=0 width=220 height=200>";
            }
        }
        else
        {
            tempst = "<img src=../UploadFiles/nopic.gif border=0 width=220 height=200>";
        }
        return tempst;
    }
}

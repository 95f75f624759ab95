/*
 * Lets a signed-in administrator lay out a template's image, text and model areas over a
 * background picture, then saves that layout. Page_Load loads the template record by the
 * query-string id and keeps that id in ViewState so the button handlers can reuse it on postback.
 * It redraws the saved HTML into the mapIframe element and scales both the background image and
 * the frame to the template's size. Button3_Click reads the edited HTML from HiddenField1 and
 * turns each marked img tag into an item element. It saves that XML together with the HTML, and
 * Page_Load later splits the two apart again.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;
public partial class manage_Flex_EditModelxml : System.Web.UI.Page
{protected B_MuTemp tll = new B_MuTemp();
   

    protected void Page_Load(object sender, EventArgs e)
    {

        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        // A missing or non-numeric id goes through DataConverter.CLng; storing the result lets
        // Button3_Click and Button5_Click work on the same record after a postback.
        int ID = DataConverter.CLng(Request.QueryString["id"]);
        ViewState["id"] = ID;
        EvreTix.Model.M_MuTemp model= tll.GetSelect(ID);
        // Mu_Xml has the form generated XML, then {xml_content}, then the editor HTML (see
        // Button3_Click), so index 1 of the split is the HTML.
        if (model.Mu_Xml != "" && model.Mu_Xml.IndexOf("{xml_content}")>-1)
        {
            string[] xmlarr = model.Mu_Xml.Split(new string[] { "{xml_content}" }, StringSplitOptions.None);
            string xmlstr = xmlarr[1].ToString();
            if (!IsPostBack)
            {
                // Runs only on the first request. Double quotes become single quotes so the HTML
                // fits inside the double-quoted JavaScript string appended to the frame body.
                Label1.Text = "<script>window.onload=function(){mapIframe.document.body.innerHTML+=\"" + xmlstr.Replace("\"", "'") + "\";}</script>";
            }
        }
        string guige=model.Mu_Guige;
        string BackImg=model.Mu_BackImg;
        // Both Mu_BackImg and Mu_Guige are pipe-separated. The picture path is the second backimg
        // field; the template size is width|height.
        if (BackImg != "" && BackImg.IndexOf("|") > -1 && guige != "" && guige.IndexOf("|") > -1)
        {
            string[] guigearr = guige.Split(new string[] { "|" }, StringSplitOptions.None);
            string[] backimgarr = BackImg.Split(new string[] { "|" }, StringSplitOptions.None);
            // The factor days scales the template width to about 580 pixels and keeps the aspect
            // ratio. For example, 800|600 gives 580/800 = 0.725, so height is 600 × 0.725 = 435
            // and width is about 580. The cast to int truncates.
            Image1.ImageUrl = "../../" + backimgarr[1];
             //规格宽580的倍数
            float days = 580f / DataConverter.CLng(guigearr[0].ToString());
            //高
            float gaoint= DataConverter.CLng(guigearr[1]) * days;
            //宽
            float kuanint= DataConverter.CLng(guigearr[0]) * days;
            Image1.Width = (int)kuanint;
            Image1.Height = (int)gaoint;
        }
        // Sizes the editing frame with the same factor, so the frame and the background image line
        // up.
        if (guige != "" && guige.IndexOf("|") > -1)
        {
            string[] guigearr = guige.Split(new string[] { "|" }, StringSplitOptions.None);
            //规格宽580的倍数
            float days = 580f / DataConverter.CLng(guigearr[0].ToString());
            //高
            float guigege = DataConverter.CLng(guigearr[1].ToString()) * days;
            //宽
            float guigekuan = DataConverter.CLng(guigearr[0].ToString()) * days;
            // The script is registered at startup, so it runs after the page's elements exist.
            this.Page.RegisterStartupScript("", "<script>var obc = $('mapIframe');obc.style.width=\""+guigekuan.ToString()+"\";obc.style.height=\""+guigege.ToString()+"\";</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        // Echoes the posted mapIframe field HTML-encoded, so its markup shows as text.
        Response.Write(HttpUtility.HtmlEncode(Request.Form["mapIframe"]));
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        
        int id = DataConverter.CLng(ViewState["id"]);
        // Lowercasing makes the color and style checks below case-insensitive. The stored HTML is
        // also the lowercased copy.
        string str = Request.Form["HiddenField1"].ToString().ToLower();
        System.Text.StringBuilder xmlstr = new System.Text.StringBuilder();

        // Each fragment after the first starts inside one img tag and runs up to the next one. A
        // fragment's border color sets the item type: blue for img, red for text, yellow for
        // model.
        string[] aa = str.Split(new string[] { "<img" }, StringSplitOptions.None);
        foreach (var a in aa)
        {
            string width = "";
            string height = "";
            if (a.IndexOf("border-bottom-color: blue") > -1)
            {

                xmlstr.Append("<item type=\"img\">");
                string mt = "";
                try
                {
                    // The greedy patterns run from top: to the last semicolon in the fragment. For
                    // the fragment top: 10px; left: 20px; the stripped string is 10;20;, which
                    // gives x = 10 and y = 20.
                    Regex reg0 = new Regex("(top:(.*?).*px;(.*?).*left:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg0.Match(a).Value;
                    string topleft = mt.Replace("top: ", "").Replace("left: ", "").Replace("px", "").Replace(" ", "");
                    topleft.Split(new string[] { ";" }, StringSplitOptions.None);

                    Regex reg1 = new Regex("(width:(.*?).*px;(.*?).*height:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg1.Match(a).Value;
                    string widthheight = mt.Replace("width: ", "").Replace("height: ", "").Replace("px", "").Replace(" ", "");
                    string[] widthheightarr = widthheight.Split(new string[] { ";" }, StringSplitOptions.None);
                    string[] topleftarr = topleft.Split(new string[] { ";" }, StringSplitOptions.None);
                    // All four values are read before anything is appended. A missing field throws
                    // before any append, so the item then has no child elements.
                    string x = topleftarr[0];
                    string y = topleftarr[1];
                    width = widthheightarr[0];
                    height = widthheightarr[1];
                    xmlstr.Append("<x>" + x + "</x>");
                    xmlstr.Append("<y>" + y + "</y>");
                    xmlstr.Append("<width>" + width + "</width>");
                    xmlstr.Append("<height>" + height + "</height>");

                }
                catch (ArgumentException)
                {
                }
                catch (IndexOutOfRangeException)
                {
                }
                // The closing tag is appended even after a caught exception, so every opened item
                // element is closed.
                xmlstr.Append("</item>");
            }
            else if (a.IndexOf("border-bottom-color: red") > -1)
            {

                // Same parsing as the img branch, tagged as text.
                xmlstr.Append("<item type=\"text\">");
                string mt = "";
                try
                {
                    Regex reg0 = new Regex("(top:(.*?).*px;(.*?).*left:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg0.Match(a).Value;
                    string topleft = mt.Replace("top: ", "").Replace("left: ", "").Replace("px", "").Replace(" ", "");
                    topleft.Split(new string[] { ";" }, StringSplitOptions.None);

                    Regex reg1 = new Regex("(width:(.*?).*px;(.*?).*height:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg1.Match(a).Value;
                    string widthheight = mt.Replace("width: ", "").Replace("height: ", "").Replace("px", "").Replace(" ", "");
                    string[] widthheightarr = widthheight.Split(new string[] { ";" }, StringSplitOptions.None);
                    string[] topleftarr = topleft.Split(new string[] { ";" }, StringSplitOptions.None);
                    string x = topleftarr[0];
                    string y = topleftarr[1];
                    width = widthheightarr[0];
                    height = widthheightarr[1];

                    xmlstr.Append("<x>" + x + "</x>");
                    xmlstr.Append("<y>" + y + "</y>");
                    xmlstr.Append("<width>" + width + "</width>");
                    xmlstr.Append("<height>" + height + "</height>");

                }
                catch (ArgumentException)
                {
                }
                catch (IndexOutOfRangeException)
                {
                }
                xmlstr.Append("</item>");
            }
            else if (a.IndexOf("border-bottom-color: yellow") > -1)
            {

                // Same parsing again, tagged as model.
                xmlstr.Append("<item type=\"model\">");
                string mt = "";
                try
                {
                    Regex reg0 = new Regex("(top:(.*?).*px;(.*?).*left:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg0.Match(a).Value;
                    string topleft = mt.Replace("top: ", "").Replace("left: ", "").Replace("px", "").Replace(" ", "");
                    topleft.Split(new string[] { ";" }, StringSplitOptions.None);

                    Regex reg1 = new Regex("(width:(.*?).*px;(.*?).*height:(.*?).*;)", RegexOptions.IgnoreCase);
                    mt = reg1.Match(a).Value;
                    string widthheight = mt.Replace("width: ", "").Replace("height: ", "").Replace("px", "").Replace(" ", "");
                    string[] widthheightarr = widthheight.Split(new string[] { ";" }, StringSplitOptions.None);
                    string[] topleftarr = topleft.Split(new string[] { ";" }, StringSplitOptions.None);
                    string x = topleftarr[0];
                    string y = topleftarr[1];
                    width = widthheightarr[0];
                    height = widthheightarr[1];

                    xmlstr.Append("<x>" + x + "</x>");
                    xmlstr.Append("<y>" + y + "</y>");
                    xmlstr.Append("<width>" + width + "</width>");
                    xmlstr.Append("<height>" + height + "</height>");

                }
                catch (ArgumentException)
                {
                }
                catch (IndexOutOfRangeException)
                {
                }
                xmlstr.Append("</item>");
            }
        }
        {
            EvreTix.Model.M_MuTemp M_MuTemp = tll.GetSelect(id);
            // The record is reloaded and Mu_Xml is rebuilt in the layout that Page_Load splits
            // apart: the XML items, the marker, then the lowercased HTML.
            M_MuTemp.Mu_Xml = xmlstr + "{xml_content}" + str;
            tll.GetUpdate(M_MuTemp);
             // After saving, the browser shows a message and moves to FlexTemplate.aspx.
             Response.Write("<script>alert('操作成功!');location.href='FlexTemplate.aspx';</script>");
        }
    }
    protected void Button5_Click(object sender, EventArgs e)
    {
        int id = DataConverter.CLng(ViewState["id"]);
        // Passes the same id to AddTemplate.aspx with menu=edit.
        Response.Redirect("AddTemplate.aspx?menu=edit&id=" + id.ToString());
    }
}

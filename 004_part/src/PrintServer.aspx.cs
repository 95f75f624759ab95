/*
 * Builds the print designer page for the print type named by the PID query value. It parses the
 * type's P_Ream XML into background views and renders a clickable thumbnail for each complete
 * view. It chooses a starting view through SetImg and lists mask choices and installed fonts.
 * SetImg writes the shared w, h and js fields and the hfImg/hfMack hidden fields that describe the
 * starting layers. The page script reads js and bl.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;
using System.Drawing;

public partial class User_PrintServer_PrintServer : System.Web.UI.Page
{
    /// <summary>
    /// Holds the query string for the starting view. SetImg overwrites it with a mask fragment, and
    /// Page_Load then replaces it with the full string.
    /// </summary>
    protected string js = "";
    protected string bl = "";
    private B_PrintType bptbll = new B_PrintType();
    protected string w = "";
    protected string h = "";
   
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.QueryString["PID"] != null)
        {
            // Nothing below runs without PID. Every setup step, including the font list, needs
            // this print type.
            M_PrintType Pr = bptbll.GetSelect(DataConverter.CLng(Request.QueryString["PID"].ToString()));
            bl = Pr.P_Proportion;
            DataSet rtbs = EvreTix.Common.function.XmlToTable(Pr.P_Ream);
            StringBuilder kg = new StringBuilder();

            for (int i = 0; i < rtbs.Tables.Count; i++)
            {
                for (int j = 0; j < rtbs.Tables[i].Rows.Count; j++)
                {
                    // An "obverse" row sets the starting view. If several rows are obverse, the
                    // last one wins.
                    if (rtbs.Tables[i].Rows[j]["ShowType"].ToString() == "obverse")
                    {
                        js = SetImg(rtbs.Tables[i].Rows[j]["ShowPic"].ToString(), rtbs.Tables[i].Rows[j]["ShowMask"].ToString()) + "&mcOrient=obverse";
                    }
                    // A thumbnail is rendered only when the type, picture and mask are all
                    // non-empty. Clicking it passes those three values to the page's SetBG script.
                    if (rtbs.Tables[i].Rows[j]["ShowType"].ToString() != "" && rtbs.Tables[i].Rows[j]["ShowPic"].ToString() != "" && rtbs.Tables[i].Rows[j]["ShowMask"].ToString() != "" && rtbs.Tables[i].Rows[j]["ShowType"].ToString() != "")
                    {
                        kg.Append("<img src='" + rtbs.Tables[i].Rows[j]["ShowPic"].ToString() + "' onclick=\"SetBG('" + rtbs.Tables[i].Rows[j]["ShowPic"].ToString() + "','" + rtbs.Tables[i].Rows[j]["ShowMask"].ToString() + "','" + rtbs.Tables[i].Rows[j]["ShowType"].ToString() + "')\" style='cursor:pointer' width='100px' />&nbsp; &nbsp;");
                    }
                }
            }//end for

            Label1.Text = kg.ToString();

            // Fallback when no row is obverse: the first row of the first table becomes the
            // starting view, and its own ShowType is used as the orientation.
            if (string.IsNullOrEmpty(js) && rtbs.Tables.Count > 0)  //如果没有正面则
            {
                js = SetImg(rtbs.Tables[0].Rows[0]["ShowPic"].ToString(), rtbs.Tables[0].Rows[0]["ShowMask"].ToString()) + "&mcOrient=" + rtbs.Tables[0].Rows[0]["ShowType"];
            }

            StringBuilder _Click = new StringBuilder();
            // P_Mask value 2 enables a choice of masks. P_MaskUrl is comma-separated, and empty
            // entries are dropped, so "a.png,,b.png" yields two thumbnails.
            if (Pr.P_Mask == 2)   //如果遮罩分类
            {
                string[] str2 = Pr.P_MaskUrl.Split(new char[1] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < str2.Length; i++)
                {
                    _Click.Append("<img  src=\"" + str2[i] + "\" onclick=\"SetMask('" + str2[i] + "')\"  style='cursor:pointer' width='100px' >");
                }
            }
            Label2.Text = _Click.ToString();

            for (int i = 0; i < System.Drawing.FontFamily.Families.Length; i++)
            {
                ddlFontType.Items.Add(new ListItem(System.Drawing.FontFamily.Families[i].Name, System.Drawing.FontFamily.Families[i].Name));
            }
        }
    }
    /// <summary>
    /// Builds the query string for one background picture and its mask. It reads the picture's
    /// pixel size when the file exists on disk. If the file is missing, w and h keep their earlier
    /// values, which start as empty. For example, "/img/a.jpg" at 400x300 with mask "/m/b.png"
    /// returns "?Bottom=/img/a.jpg&amp;h=300&amp;w=400&amp;Mask=/m/b.png".
    /// </summary>
    string SetImg(string str, string mask)
    {
        if (!string.IsNullOrEmpty(str))
        {
            string pathstring = Server.MapPath(str).Replace("\\/", "/");

            if (FileSystemObject.IsExist(pathstring, FsoMethod.File))
            {
                System.Drawing.Image image1Img = System.Drawing.Image.FromFile(pathstring);
                w = image1Img.Width.ToString();
                h = image1Img.Height.ToString();
            }
        }

        // js is reused as a scratch value here. It must be set before the return line, which
        // appends it.
        js = "&Mask=" + mask;
        // Each hidden field holds one layer record: comma-separated fields ending in '|'. The
        // fifth field is the file path, and the second is 2 for the mask and 1 for the picture.
        hfMack.Value = "0,2,0,0,"+mask+",0,0|";
        hfImg.Value = "0,1,0,0," + str + ",0,0|";
        return "?Bottom=" + str + "&h=" + h + "&w=" + w + js;
    }
}

/*
 * Composes a print image from layer records posted in the hfImg hidden field, and lets a logged-in
 * user save the design. Page_Load splits the records, reads each layer's file bytes through
 * MapAppFile and setPhotoByte, and passes both lists to tphc. tphc renders a 550x400 JPEG under
 * the upload folder. Button1_Click stores the raw layer string together with the pid and itme
 * values that Page_Load captured earlier in the same request.
 */
using System;
using System.Collections;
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

public partial class User_PrintServer_ShowPrint : System.Web.UI.Page
{
    private B_PrintType bptbll = new B_PrintType();
    private B_User bubll = new B_User();
    string foldername = "";
    string dir = "";
    string str3 = "";
    string pid = "";
    string itme = "";
    B_Print bpbll = new B_Print();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Guests can still preview the composition, but the save button is hidden and a login link
        // is shown instead.
        if (!bubll.CheckLogin())
        {
            Button1.Visible = false;
            Label2.Text = "请先<a href='javascript:void{}' onclick='javascript:window.parent.window.location.href =\"/User/Login.aspx\"; window.close();'>登陆</a>，才能保存图片";
        }
        // Composition runs only when PID and Item are in the query and the hidden field holds at
        // least one record, so a first visit without posted layers renders nothing.
        if (Request.QueryString["PID"] != null && Request.QueryString["Item"] != null && hfImg.Value != "")
        {
            string text = hfImg.Value;
            string[] b = text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            pid = Request.QueryString["PID"].ToString();
            itme = Request.QueryString["Item"].ToString();
            ArrayList AB = new ArrayList();
            ArrayList AC = new ArrayList();
            for (int i = 0; i < b.Length; i++)
            {
                // A record such as "0,1,0,0,/img/a.jpg,0,0" splits into fields, and the fifth
                // field is the application-relative file path.
                string[] str1 = b[i].Split(new char[1] { ',' });
                AC.Add(str1);
                // A record whose first field is "2" has no file to read. A placeholder object
                // keeps AB's index in step with AC, so AB[i] always belongs to the record AC[i].
                if (str1[0].ToString() != "2")
                {
                    AB.Add(setPhotoByte(MapAppFile(str1[4])));
                }
                else
                {
                    AB.Add(new object());
                }
            }
            // A random file name under UploadDir/FlashImgUpload/type/ gives each render its own
            // output file. The folder is created before it is written to.
            str3 = DataSecurity.MakeFileRndName();
            dir = VirtualPathUtility.AppendTrailingSlash(SiteConfig.SiteOption.UploadDir) + "FlashImgUpload/type/";
            foldername = FileSystemObject.CreateFileFolder((Request.PhysicalApplicationPath + dir).Replace("\\/", "\\"), System.Web.HttpContext.Current);
            string path = FileSystemObject.CreateFileFolder(foldername, System.Web.HttpContext.Current) + str3;
            tphc(foldername, str3, AB, AC, 550, 400);
        }
    }
    /// <summary>
    /// Asks B_Print to compose the byte arrays and layer records at the given size, writes the
    /// result into the folder, and shows it. The displayed URL assumes the written file ends in
    /// ".jpg" and relies on dir and str3 already being set by Page_Load.
    /// </summary>
    public void tphc(string fileFoldUrl, string fileName, ArrayList _alMemo, ArrayList _alMemo2, int _width, int _height)
        {
            byte[] getbyt = bpbll.get_tphcMemo(_alMemo, _alMemo2, _width, _height);
            bpbll.view_picture(fileFoldUrl, fileName, getbyt);
            Label1.Text = "<img src='" + dir + str3 + ".jpg' />";
        }

    /// <summary>
    /// Resolves a path against the application's physical root and throws
    /// UnauthorizedAccessException if the result falls outside it. The root gets a trailing
    /// separator so that a sibling folder such as "site2" does not pass the prefix check for
    /// "site". For example, "../web.config" resolves above the root and throws.
    /// </summary>
    private string MapAppFile(string relativePath)
    {
        string root = System.IO.Path.GetFullPath(Request.PhysicalApplicationPath);
        if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            root += System.IO.Path.DirectorySeparatorChar;
        string full = System.IO.Path.GetFullPath((Request.PhysicalApplicationPath + relativePath).Replace("\\/", "\\"));
        if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            throw new UnauthorizedAccessException();
        return full;
    }

    /// <summary>
    /// Reads the whole file into a byte array sized to the stream's length. A missing file throws
    /// from the FileStream constructor.
    /// </summary>
    private byte[] setPhotoByte(string photoPath)
    {
        string path = photoPath;
        System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
        byte[] photo = new byte[stream.Length];
        stream.Read(photo, 0, photo.Length);
        stream.Close();

        return photo;
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Saving needs a login, which the guest branch in Page_Load hints at by hiding this
        // button.
        bubll.CheckIsLogin();
        if (Request.QueryString["PID"]!=null)
        {
            M_Print Pr = new M_Print();
            Pr.P_AddTime=DateTime.Now;
            // Stores the posted layer string unchanged, so the same record format can be parsed
            // again later.
            Pr.P_Ream =hfImg.Value;
            Pr.P_State =1;
            // pid and itme are set in Page_Load only when the composition branch ran during this
            // postback. Otherwise they are still empty strings here.
            Pr.P_Type_ID = DataConverter.CLng(pid);
            Pr.P_UserID = bubll.GetLogin().UserID;
            Pr.P_PID = DataConverter.CLng(itme);
            bpbll.GetInsert(Pr);
            Response.Write("<script>alert('保存成功!');window.close();</script>");
        }
    }
}

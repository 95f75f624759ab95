/*
 * Lets a logged-in user upload a video file, or edit the title and description of a video record
 * they own. Page_Load checks the login and shows the site and user names. On a first GET that
 * carries an ID, it also fills the text boxes from the stored record. btnUpload_Click checks
 * ownership whenever an ID is present. With a file attached, it validates size and extension
 * against the site options, saves the file under /CN/galmerel/video/ with a timestamp name, and
 * then inserts a new record or updates the existing one. With no file but an ID, it updates only
 * the title and description.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Components;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;

public class CN_galmerel_Content_AddVideo : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label LblUserName;
    protected Label LblSiteName;
    protected Label txtTitle;
    protected FileUpload FileUpload1;
    protected TextBox txtVn;
    protected RequiredFieldValidator RFVn;
    protected TextBox txtVd;
    protected Button btnUpload;
    protected HtmlForm form1;

    B_User buser = new B_User();
    B_VideoInfo bnvi = new B_VideoInfo();
    /// <summary>
    /// Model filled by btnUpload_Click on the upload path; a page instance serves a single request,
    /// so it starts empty each time.
    /// </summary>
    M_VideoInfo mnvi = new M_VideoInfo();

    protected void Page_Load(object sender, EventArgs e)
    {
        buser.CheckIsLogin();
        LblSiteName.Text = SiteConfig.SiteInfo.SiteName;
        M_UserInfo mui = buser.GetLogin();
        // A user whose GetLogin result reports IsNull is sent to Login.aspx;
        // Response.Redirect(url) ends the response, so the name label is only set for a real user.
        if (mui.IsNull)
            Response.Redirect("Login.aspx");
        else
            LblUserName.Text = mui.UserName;

        // Prefilling only when not a postback keeps the text the user typed from being overwritten
        // by the stored values when the button posts back.
        if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["ID"]))
        {
            string vid = Request.QueryString["ID"];
            M_VideoInfo mvi = bnvi.GetSelect(DataConverter.CLng(vid));
            txtVn.Text = mvi.VidTitle;
            txtVd.Text = mvi.Vinfo;
        }

    }




   

    protected void btnUpload_Click(object sender, EventArgs e)
    {

        bool fileOK = false;
        // Virtual folder: it is stored in VideoUrl as-is, while MapPath turns it into the physical
        // folder used by SaveAs.
        string fileFolder = "/CN/galmerel/video/";

        if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
        {
            M_VideoInfo owned = bnvi.GetSelect(DataConverter.CLng(Request.QueryString["ID"]));
            M_UserInfo cur = buser.GetLogin();
            // Editing is allowed when the current user's id matches either the record's UserID or
            // its ComapnyID; a request without an ID skips this check and creates a new record.
            if (owned.UserID != cur.UserID && owned.ComapnyID != cur.UserID)
            {
                Response.Write("<script type='text/javascript'>window.alert('无权修改此视频！')</script>");
                return;
            }
        }

        string fileFolder0 = Context.Server.MapPath(fileFolder);

        if ( FileUpload1.HasFile)
        {
            #region 添加视频
            // UploadMdaMaxSize is read as kilobytes: a setting of 10240 allows at most 10,485,760
            // bytes.
            if (FileUpload1.PostedFile.ContentLength > SiteConfig.SiteOption.UploadMdaMaxSize * 1024)
            {
                Response.Write("<script type='text/javascript'>window.alert('文件大小超过限定文件大小！请重新选择上传文件')</script>");
                return;
            }


            String fileExtension = System.IO.Path.GetExtension(FileUpload1.FileName).ToLower();
            // UploadMdaExts is a pipe-separated list whose entries may omit the dot, so "mp4|.flv"
            // yields ".mp4" and ".flv", each compared with the lower-cased extension of the posted
            // file name.
            foreach (string i in SiteConfig.SiteOption.UploadMdaExts.Split('|'))
            {
                string j = i;
                if (!j.Contains("."))
                    j = "."+j;
                if (fileExtension.Equals(j))
                {
                    fileOK = true;
                    break;
                }
            }

            if (fileOK)
            {
                try
                {

                    // The stored name is the current time as yyyyMMddhhmmss (hh is the 12-hour
                    // clock) followed by the lower-cased original extension; the original file
                    // name is not kept.
                    string spath = DateTime.Now.ToString("yyyyMMddhhmmss") + System.IO.Path.GetExtension(FileUpload1.FileName).ToLower();

                    FileUpload1.SaveAs(fileFolder0 + spath);
                    M_UserInfo mconfig = new M_UserInfo();
                    mconfig = buser.GetLogin();

                    mnvi.Vinfo = txtVd.Text;
                    mnvi.VidTitle = txtVn.Text;
                    mnvi.VideoUrl = fileFolder + spath;
                    // For an existing record, the id, upload time, owner fields and class are
                    // copied from the stored row, so the update replaces only the title,
                    // description and file URL.
                    if (!string.IsNullOrEmpty(Request.QueryString["ID"]))
                    {
                        M_VideoInfo mmvi = bnvi.GetSelect(DataConverter.CLng(Request.QueryString["ID"]));
                        mnvi.Vid = mmvi.Vid;
                        mnvi.Uploadtime = mmvi.Uploadtime;
                        mnvi.UserID = mmvi.UserID;
                        mnvi.ComapnyID = mmvi.ComapnyID;
                        mnvi.VidClass = mmvi.VidClass;
                        bnvi.GetUpdate(mnvi);
                    }
                    else
                    {
                        B_Group M_Group = new B_Group();
                        // The uploader's group decides ownership: CompanyGroup 1 records the user
                        // as ComapnyID, and any other value records them as UserID.
                        mnvi.VidClass = M_Group.GetByID(mconfig.GroupID).CompanyGroup;
                        if (mnvi.VidClass == 1)
                        {
                            mnvi.ComapnyID = mconfig.UserID;
                        }
                        else
                        {
                            mnvi.UserID = mconfig.UserID;
                        }
                        mnvi.Uploadtime = DateTime.Now;
                        bnvi.GetInsert(mnvi);
                    }

                    Response.Write("<script type='text/javascript'>window.alert('上传成功')</script>");
                }
                catch (Exception ex)
                {
                    // Any exception from saving the file or writing the record is reported in a
                    // browser alert that includes the exception message.
                    Response.Write("<script type='text/javascript'>window.alert('上传失败" + ex.Message + "')</script>");
                }
            }
            else
            {
                Response.Write("<script type='text/javascript'>window.alert('上传文件格式不正确！请重新选择上传文件！')</script>");
                return;
            }
            #endregion
        }
        else if(!string.IsNullOrEmpty(Request.QueryString["ID"]))
        {
            #region 修改
            M_VideoInfo mvi = bnvi.GetSelect(DataConverter.CLng(Request.QueryString["ID"]));
            mvi.Vinfo = txtVd.Text;
            mvi.VidTitle = txtVn.Text;
            bnvi.GetUpdate(mvi);
            Response.Write("<script type='text/javascript'>window.alert('修改成功！')</script>");
            #endregion
        }


    }
}

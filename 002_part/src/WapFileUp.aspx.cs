/*
 * Handles one file upload from a popup window. Page_Load checks the admin login, reads the target
 * field id (CID) and upload type (ftype) from the query string, and picks the allowed extensions.
 * BtnUpload_Click validates the extension, saves the file under the upload directory in a
 * Wap/year-month folder with a random name, and registers a script that appends a BBCode-style tag
 * with the file's web path to the opener's field. Errors are reported through the parent window's
 * DealwithUploadErrMessage function. The RotateImg and GetSourceImg helpers load an image and
 * rotate it inside an enlarged canvas.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using EvreTix.Components;
using EvreTix.Common;
using EvreTix.BLL;
using System.Drawing.Drawing2D;
using System.Data.SqlTypes;
public partial class manage_WAP_WapFileUp : System.Web.UI.Page
{
    /// <summary>
    /// Used only to require a logged-in admin on every request, postbacks included.
    /// </summary>
    protected B_Admin badmin = new B_Admin();
    /// <summary>
    /// Web-relative folder path, set as a side effect of FileSavePath, so FileSavePath must run
    /// before this is read.
    /// </summary>
    private string m_ShowPath;
    protected void Page_Load(object sender, EventArgs e)
    {
        badmin.CheckIsLogin();
        HdnCID.Value = Request.QueryString["CID"];
        HdnType.Value = Request.QueryString["ftype"];

        // Only ftype "1" restricts uploads to images; any other value, including a missing one,
        // gets the wider list.
        if(HdnType.Value=="1"){
            m_FileExtArr = "gif|jpg|png";
            Label1.Text = "只允许上传:gif|jpg|png后缀文件";
        
        }else{
        
            m_FileExtArr = "swf|gif|jpg|png|rar|zip|doc|txt|xls";
            Label1.Text = "只允许上传:swf|gif|jpg|png|rar|zip|doc|txt|xls后缀文件";  
        }
       
    }


    /// <summary>
    /// Pipe-separated list of allowed extensions, without dots, rebuilt on each request.
    /// </summary>
    string m_FileExtArr;
    private string FileSavePath()
    {
        string path = SiteConfig.SiteOption.UploadDir + "/Wap/{$Year}{$Month}/";
        // The month is not zero-padded, so month 3 gives a folder ending in the year followed by
        // "3", and month 11 gives the year followed by "11".
        path = path.Replace("{$Year}", DateTime.Now.Year.ToString()).Replace("{$Month}", DateTime.Now.Month.ToString()).Replace("\\", "/");
        m_ShowPath = path;
        return path;
    }



    protected void BtnUpload_Click(object sender, EventArgs e)
    {

        if (FupFile.HasFile == false)
        {
            ReturnManage("请指定一个上传文件");
            return;
        }

        // Recomputed from the hidden field, so the check uses the type the form was rendered with.
        int type = DataConverter.CLng(HdnType.Value);

         if(type==1){
             m_FileExtArr = "gif|jpg|png";
        }else{
               m_FileExtArr = "swf|gif|jpg|png|rar|zip|doc|txt|xls";
        }


        // GetExtension keeps the dot, so "Photo.JPG" becomes ".jpg", and the check receives "jpg".
        string strFileExt = Path.GetExtension(FupFile.FileName).ToLower();
        if (CheckFilePostfix(strFileExt.Replace(".", "")) == false)
        {
            ReturnManage("上传的文件不是符合扩展名" + m_FileExtArr + "的文件");
            return;
        }

            
        string strNewID = DataSecurity.MakeFileRndName();
        // Maps the web path onto the physical application folder by turning forward slashes into
        // backslashes.
        string strDir = Request.PhysicalApplicationPath + FileSavePath().Replace("/", "\\");

        // The value returned by CreateFileFolder is used as the directory prefix, and the saved
        // name is the random id plus the original extension.
        string strNewFileName = FileSystemObject.CreateFileFolder(strDir, System.Web.HttpContext.Current) + strNewID + strFileExt;

        FupFile.SaveAs(strNewFileName);
       
        // Relies on m_ShowPath, which was set by the FileSavePath call above.
        string thumbnailPath = m_ShowPath + strNewID + strFileExt;

        GetScriptByModuleName(thumbnailPath);
    }



    private void GetScriptByModuleName(string thumbnailPath)
    {
        // CID is escaped for use inside a JavaScript string literal before it is embedded.
        string fileBoxId = HttpUtility.JavaScriptStringEncode(HdnCID.Value);
       
        StringBuilder sbWriteScript = new StringBuilder();
        sbWriteScript.Append("<script language=\"javascript\" type=\"text/javascript\">");

        // The tag is appended to the field's existing text: type 1 adds [img]path[/img], and any
        // other type adds a [url=path] download link.
        if(HdnType.Value=="1")
            sbWriteScript.Append(" window.opener.parent.document.getElementById(\"" + fileBoxId + "\").value=window.opener.parent.document.getElementById(\"" + fileBoxId + "\").value+\"[img]" + thumbnailPath + "[/img]\";");
        else
            sbWriteScript.Append(" window.opener.parent.document.getElementById(\"" + fileBoxId + "\").value=window.opener.parent.document.getElementById(\"" + fileBoxId + "\").value+\"[url=" + thumbnailPath + "]点击下载[/url]\";");

        

        sbWriteScript.Append("</script>");
        // Uses the same key as ReturnManage, and ClientScript emits only the first script
        // registered for a given type and key.
        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "UpdateParent", sbWriteScript.ToString());
    }


    //验证上传文件的类型
    private bool CheckFilePostfix(string fileExtension)
    {
        // Both sides are lowercased before the pipe-separated lookup.
        return StringHelper.FoundCharInArr(m_FileExtArr.ToLower(), fileExtension.ToLower(), "|");
    }


    //返回提示信息
    private void ReturnManage(string manage)
    {
        // An empty or null message registers no script.
        if (!string.IsNullOrEmpty(manage))
        {
            StringBuilder sbWriteScript = new StringBuilder();
            sbWriteScript.Append("<script language=\"javascript\" type=\"text/javascript\">");
            sbWriteScript.Append("   parent.DealwithUploadErrMessage(\"" + manage + "\");"); sbWriteScript.Append("</script>");
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "UpdateParent", sbWriteScript.ToString());
        }
    }

    /// <summary>
    /// 旋转图
    /// </summary>
    /// <param name="b">原始Bitmap</param>
    /// <param name="angle">旋转角度</param>
    /// <returns>旋转后的Bitmap</returns>
    public System.Drawing.Image RotateImg(System.Drawing.Image b, int angle)
    {
        // C# remainder keeps the sign, so -90 stays -90, while 450 becomes 90.
        angle = angle % 360;
        //弧度转换 
        double radian = angle * Math.PI / 180.0;
        double cos = Math.Cos(radian);
        double sin = Math.Sin(radian);
        //原图的宽和高 
        int w = b.Width;
        int h = b.Height;
        // Bounding box of the rotated image: for w=100, h=50 at 90°, cos≈0 and sin=1, which gives
        // W=50 and H=100.
        int W = (int)(Math.Max(Math.Abs(w * cos - h * sin), Math.Abs(w * cos + h * sin)));
        int H = (int)(Math.Max(Math.Abs(w * sin - h * cos), Math.Abs(w * sin + h * cos)));
        //目标位图 
        Bitmap img = new Bitmap(W, H);
        Graphics g = Graphics.FromImage(img);
        //图像质量
        g.InterpolationMode = InterpolationMode.Bilinear;
        g.SmoothingMode = SmoothingMode.HighQuality;
        //计算偏移量 
        Point Offset = new Point((W - w) / 2, (H - h) / 2);
        //构造图像显示区域：让图像的中心与窗口的中心点一致 
        Rectangle rect = new Rectangle(Offset.X, Offset.Y, w, h);
        Point center = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        g.TranslateTransform(center.X, center.Y);
        // A positive GDI+ angle turns clockwise, so 360-angle turns the image counterclockwise by
        // angle about its centre.
        g.RotateTransform(360 - angle);
        //恢复图像在水平和垂直方向的平移 
        g.TranslateTransform(-center.X, -center.Y);
        g.DrawImage(b, rect);
        //重至绘图的所有变换 
        g.ResetTransform();

        g.Save();
        g.Dispose();
        // The source image is disposed here, so callers must not use it after this call.
        b.Dispose();
        // Also writes a JPEG copy to FocusPoint.jpg, resolved against the process working
        // directory.
        img.Save("FocusPoint.jpg", ImageFormat.Jpeg);
        return img;

    }

    private static int MyAngle = 0;

    /// <summary>
    /// 旋转图
    /// </summary>
    /// <param name="filename">图片路径</param>
    /// <param name="angle">旋转角度</param>
    /// <returns>旋转后的Bitmap</returns>
    public System.Drawing.Image RotateImg(string filename, int angle)
    {
        return RotateImg(GetSourceImg(filename), angle);
    }

    /// <summary>
    /// 根据文件路径获得Image对象原图
    /// </summary>
    /// <param name="filename"></param>
    /// <returns></returns>
    public System.Drawing.Image GetSourceImg(string filename)
    {
        // Image.FromFile keeps the file locked until the image is disposed, which RotateImg does.
        System.Drawing.Image img = System.Drawing.Image.FromFile(filename);
        return img;
    }
}

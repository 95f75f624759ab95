/*
 * Renders the site's WAP home template as WML. Page_Load first lets CheckInstalled end the
 * response when the site is not marked installed, then finds the index template on disk. It runs
 * the template through the shop expansion, then the general page expansion, then zone substitution
 * when zone placeholders remain, and html2wml converts the result. Error pages at either stage are
 * small HTML documents passed through the same converter.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Model;

public partial class wap_Wap : System.Web.UI.Page
{
    protected EvreTix.BLL.B_CreateHtml bll = new EvreTix.BLL.B_CreateHtml();
    protected EvreTix.BLL.B_CreateShopHtml sll = new EvreTix.BLL.B_CreateShopHtml();
    protected EvreTix.BLL.B_CreateWap wll = new EvreTix.BLL.B_CreateWap();
    protected EvreTix.Components.B_WapConfig wcll = new EvreTix.Components.B_WapConfig();

    protected void Page_Load(object sender, EventArgs e)
    {
        Response.ContentType = "text/vnd.wap.wml";
        CheckInstalled();

        string strFileName = Request.PhysicalApplicationPath + EvreTix.Components.SiteConfig.SiteOption.TemplateDir + this.wcll.getvalue().IndexTemp;
        // The combined path is put in backslash form so the existence check and the read both see
        // a Windows path.
        strFileName = strFileName.Replace("/", "\\");
        string str;

        if (!EvreTix.Common.FileSystemObject.IsExist(strFileName, EvreTix.Common.FsoMethod.File))
        {
            str = "<!DOCTYPE><html><title>[产生错误的可能原因：您访问的信息不存在！]</title></html>";
            Response.Write(wll.html2wml(str));
            return;
        }
        string strTemplate = EvreTix.Common.FileSystemObject.ReadFile(strFileName);

        strTemplate = sll.CreateShopHtml(strTemplate);

        String strContent = bll.CreateHtml(strTemplate, 0, 0, "0");

        // Zone substitution only runs when the "$Zone_" marker is present, and is given zero and
        // empty GUIDs as arguments.
        if (strContent.IndexOf("$Zone_") > -1)
            strContent = EvreTix.Sns.ZoneFun.MessageReplace(strContent, 0, Guid.Empty, Guid.Empty);

        Response.Write(wll.html2wml(strContent));
    }

    private void CheckInstalled()
    {
        string strInstalled = System.Web.Configuration.WebConfigurationManager.AppSettings["Installed"].ToLower();
        if (!Convert.ToBoolean(strInstalled))
        {
            string strContent = "<!DOCTYPE><html><title>[产生错误的可能原因：网站未安装！请到http模式下安装]</title></html>";
            Response.Write(wll.html2wml(strContent));
            // Response.End stops the request here, so Page_Load never reaches the template lookup
            // on an uninstalled site.
            Response.End();
        }
    }
}

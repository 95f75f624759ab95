/*
 * Renders the WAP column-list page from a template file. It checks the "Installed" app setting,
 * then builds the template path from the site template directory and the list template named by
 * the WAP config. The template goes through the shop-tag pass first and then the general tag pass,
 * and zone message tags are replaced when present. The result is written after conversion from
 * HTML to WML, and a missing template gives a short error page instead.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;

public partial class wap_ColumnList : System.Web.UI.Page
{
    protected B_CreateHtml bll = new B_CreateHtml();
    protected B_CreateShopHtml sll = new B_CreateShopHtml();
    protected B_CreateWap wll = new B_CreateWap();
    protected B_WapConfig wcll = new B_WapConfig();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Set before any write, so the error pages and the rendered page both go out as WML.
        Response.ContentType = "text/vnd.wap.wml";
        CheckInstalled();
        string sTemplatePath = Request.PhysicalApplicationPath + SiteConfig.SiteOption.TemplateDir + wcll.getvalue().ListTemp;
        // Slashes become backslashes so the joined path is a Windows file path before the
        // existence check.
        sTemplatePath = sTemplatePath.Replace("/", "\\");
        if (!FileSystemObject.IsExist(sTemplatePath, FsoMethod.File))
        {
            string TemplateFile = "<!DOCTYPE><html><title>[产生错误的可能原因：您访问的信息不存在！]</title></html>";
            Response.Write(wll.html2wml(TemplateFile));
            return;
        }
        string TemplateFile2 = FileSystemObject.ReadFile(sTemplatePath);
        TemplateFile2 = sll.CreateShopHtml(TemplateFile2);
        string sHtml = bll.CreateHtml(TemplateFile2, 0, 0, "0");
        // The zone pass runs only when a "$Zone_" placeholder survived the two earlier passes;
        // otherwise the call is skipped.
        if (sHtml.IndexOf("$Zone_") > -1)
        {
            sHtml = EvreTix.Sns.ZoneFun.MessageReplace(sHtml, 0, Guid.Empty, Guid.Empty);
        }
        Response.Write(wll.html2wml(sHtml));
    }
    private void CheckInstalled()
    {
        // The setting must parse as "true" or "false" after lowering; when it is false,
        // Response.End stops the request, so Page_Load never reaches the template code.
        string Installed = System.Web.Configuration.WebConfigurationManager.AppSettings["Installed"].ToLower();
        if (!Convert.ToBoolean(Installed))
        {
            string TemplateFile2 = "<!DOCTYPE><html><title>[产生错误的可能原因：网站未安装！请到http模式下安装]</title></html>";
            Response.Write(wll.html2wml(TemplateFile2));
            Response.End();
            return;
        }
    }
}

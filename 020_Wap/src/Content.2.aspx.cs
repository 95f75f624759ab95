/*
 * Renders a WAP article page for the ItemID query value, using the same template pipeline as the
 * column list: install check, template read, shop pass, general pass, zone pass. It then pages the
 * article. It takes the first {#Content}…{/#Content} block and the first {ZL.Page …/} tag. When
 * both exist, GetContentPage splits the block's inner text into pages, the block is replaced by
 * the requested page, and the tag is replaced by navigation from GetPage. Without an ItemID a
 * not-found page is written.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;

public partial class wap_Content : System.Web.UI.Page
{
    protected B_CreateHtml bll = new B_CreateHtml();
    protected B_CreateShopHtml sll = new B_CreateShopHtml();
    protected B_CreateWap wll = new B_CreateWap();
    protected B_WapConfig wcll = new B_WapConfig();
    protected void Page_Load(object sender, EventArgs e)
    {
        Response.ContentType = "text/vnd.wap.wml";
        if (!string.IsNullOrEmpty(Request.QueryString["ItemID"]))
        {
            int id = DataConverter.CLng(Request.QueryString["ItemID"]);
            // A missing page defaults to 1, and zero or negative values become 1; the upper bound
            // is applied later, once the page count is known.
            int page = string.IsNullOrEmpty(Request.QueryString["page"]) ? 1 : DataConverter.CLng(Request.QueryString["page"]);
            if (page <= 0)
            {
                page = 1;
            }
            // Runs only inside the ItemID branch, so requests without ItemID get the not-found
            // page without the install check.
            CheckInstalled();
            string sTemplatePath = Request.PhysicalApplicationPath + SiteConfig.SiteOption.TemplateDir + wcll.getvalue().ContentTemp;
            sTemplatePath = sTemplatePath.Replace("/", "\\");
            if (!FileSystemObject.IsExist(sTemplatePath, FsoMethod.File))
            {
                string TemplateFile2 = "<!DOCTYPE><html><title>[产生错误的可能原因：您访问的信息不存在！]</title></html>";
                Response.Write(wll.html2wml(TemplateFile2));
                return;
            }
            string TemplateFile = FileSystemObject.ReadFile(sTemplatePath);
            TemplateFile = sll.CreateShopHtml(TemplateFile);
            string sHtml = bll.CreateHtml(TemplateFile, 0, 0, "0");
            if (sHtml.IndexOf("$Zone_") > -1)
            {
                sHtml = EvreTix.Sns.ZoneFun.MessageReplace(sHtml, 0, Guid.Empty, Guid.Empty);
            }
            string content = "";

            string pagecontent = "";
            string originalpagecontent = "";

            //{\#Content}([\s\S])*?{\/\#Content}
            string contentrepstr = @"{\#Content}([\s\S])*?{\/\#Content}";
            if (Regex.IsMatch(sHtml, contentrepstr, RegexOptions.IgnoreCase))
            {
                content = Regex.Match(sHtml, contentrepstr, RegexOptions.IgnoreCase).Value;
                originalpagecontent = content;
                content = content.Replace("{#Content}", "").Replace("{/#Content}", "");
            }

            bool ispagechk = false;

            // Also lazy, so the tag ends at the first "/}" after "{ZL.Page".
            string pagerepstr = @"{ZL\.Page([\s\S])*?\/}";
            if (Regex.IsMatch(sHtml, pagerepstr, RegexOptions.IgnoreCase))
            {
                pagecontent = Regex.Match(sHtml, pagerepstr, RegexOptions.IgnoreCase).Value;
                ispagechk = true;
            }

            if (ispagechk)
            {
                if (string.IsNullOrEmpty(content))
                {
                    // A page tag with no content block is simply removed.
                    sHtml = sHtml.Replace(pagecontent, "");
                }
                else
                {
                    // Example: {ZL.Page label="X" size="300"/} becomes label="X",size="300".
                    // Spaces turn into commas, so parameters are later read by position, not by
                    // name.
                    string pageparams = pagecontent.Replace("{ZL.Page ", "").Replace("/}", "").Replace(" ", ",");
                    string pagecontenttemplate = "";
                    // Used when the tag gives no second parameter.
                    int pagesize = 500;
                    

                    IList<string> pageList = new List<string>();
                    if (string.IsNullOrEmpty(pageparams))
                    {
                        pagecontenttemplate = "{loop}<a href=\"{$pageurl/}\">{$pageid/}</a>$$$<b>[{$pageid/}]</b>{/loop}";
                        pageList = bll.GetContentPage(content, pagesize);
                    }
                    else
                    {
                        string[] paramslist = pageparams.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (paramslist.Length == 0)
                        {
                            pagecontenttemplate = "{loop}<a href=\"{$pageurl/}\">{$pageid/}</a>$$$<b>[{$pageid/}]</b>{/loop}";
                            pageList = bll.GetContentPage(content, pagesize);
                        }
                        else
                        {
                            // The first parameter is always the label name: the text after its
                            // first '=', with quotes removed; in the example above it is X. The
                            // second parameter, when present, overrides pagesize, giving 300.
                            string contenttemplate = paramslist[0].Split(new char[] { '=' })[1].Replace("\"", "");
                            if (paramslist.Length > 1)
                            {
                                pagesize = DataConverter.CLng(paramslist[1].Split(new char[] { '=' })[1].Replace("\"", ""));
                            }
                            B_Label blllb = new B_Label();
                            pagecontenttemplate = blllb.GetLabel(contenttemplate).Content;
                            // A label with no content falls back to the built-in loop template.
                            if (string.IsNullOrEmpty(pagecontenttemplate))
                            {
                                pagecontenttemplate = "{loop}<a href=\"{$pageurl/}\">{$pageid/}</a>$$$<b>[{$pageid/}]</b>{/loop}";
                            }
                            pageList = bll.GetContentPage(content, pagesize);
                        }
                    }

                    if (pageList.Count > 0)
                    {
                        // Caps the request at the last page; for example, asking for page 9 of 7
                        // shows page 7.
                        if (page > pageList.Count)
                        {
                            page = pageList.Count;
                        }
                        // page is 1-based, so the list index is page - 1.
                        sHtml = sHtml.Replace(originalpagecontent, pageList[page - 1]);
                        sHtml = sHtml.Replace(pagecontent, bll.GetPage(pagecontenttemplate, id, page, pageList.Count, pagesize));
                    }
                    else
                    {
                        // No pages came back, so the whole inner text is shown unsplit and the tag
                        // is dropped.
                        sHtml = sHtml.Replace(originalpagecontent, content);
                        sHtml = sHtml.Replace(pagecontent, "");
                    }
                }

            }
            else
            {
                if (!string.IsNullOrEmpty(content))
                {
                    // With no page tag, only the block's markers are stripped from the output.
                    sHtml = sHtml.Replace(originalpagecontent, content);
                }
            }
            Response.Write(wll.html2wml(sHtml));
        }
        else
        {
            string TemplateFile2 = "<!DOCTYPE wml PUBLIC>\n" +
"<html>\n" +
"<title>\n" +
"产生错误的可能原因：您访问的信息不存在\n" +
"</title>[产生错误的可能原因：您访问的信息不存在！]\n" +
"</html>\n";
            Response.Write(wll.html2wml(TemplateFile2));
        }
    }
    private void CheckInstalled()
    {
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

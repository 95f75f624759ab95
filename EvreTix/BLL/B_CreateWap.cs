/*
 * Wraps an HTML page into a WML document with one card. The title text becomes the card title, and
 * document-level markup is stripped from the rest.
 */
using System.Text.RegularExpressions;
using System.Web;

namespace EvreTix.BLL
{
    /// <summary>把HTML页面转为WML</summary>
    public class B_CreateWap
    {
        /// <summary>一个WML卡片：标题取自 &lt;title&gt;，内容为去掉文档类型、html、head、body 标记后的其余部分</summary>
        public string html2wml(string html)
        {
            // A page with no title gives an empty card title, because an unmatched group's value
            // is empty.
            string title = Regex.Match(html, @"<title>([\s\S]*?)</title>", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            // The title is also removed on its own, for the case where it sits outside a head
            // element.
            string body = Regex.Replace(html, @"<!DOCTYPE[^>]*>|<head>[\s\S]*?</head>|<title>[\s\S]*?</title>|</?(html|body)[^>]*>", "", RegexOptions.IgnoreCase).Trim();
            body = Regex.Replace(body, @"<br\s*/?>", "<br/>", RegexOptions.IgnoreCase);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!DOCTYPE wml PUBLIC \"-//WAPFORUM//DTD WML 1.1//EN\" \"http://www.wapforum.org/DTD/wml_1.1.xml\">\n"
                + "<wml>\n<card id=\"main\" title=\"" + HttpUtility.HtmlAttributeEncode(title) + "\">\n<p>" + body + "</p>\n</card>\n</wml>";
        }
    }
}

/*
 * Page-level helpers bound to HttpContext.Current: message pages that clear and end the response,
 * no-cache headers, alert scripts, XML helpers, the raw form body, and pager HTML. Every message
 * overload funnels into WriteMessagePage, and because Response.End stops the request, code after
 * those calls does not run. ShowPage builds each link through PageLink, which copies the current
 * query string and replaces only p.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using System.Xml;

namespace EvreTix.Common
{
    public static class function
    {
        /// <summary>当前子站ID（查询串 nid），主站为 "0"</summary>
        public static string GetSiteID
        {
            // A missing or non-numeric nid becomes 0 through CLng, so the result is always an
            // integer as text.
            get { return DataConverter.CLng(HttpContext.Current.Request.QueryString["nid"]).ToString(); }
        }

        /// <summary>显示错误信息并结束响应</summary>
        public static void WriteErrMsg(string msg, string url)
        {
            WriteMessagePage("错误信息", msg, url);
        }

        /// <summary>显示错误信息并结束响应，返回上一页</summary>
        public static void WriteErrMsg(string msg)
        {
            WriteMessagePage("错误信息", msg, "javascript:history.back()");
        }

        /// <summary>显示成功信息并结束响应</summary>
        public static void WriteSuccessMsg(string msg, string url)
        {
            WriteMessagePage("成功信息", msg, url);
        }

        /// <summary>显示成功信息并结束响应，返回上一页</summary>
        public static void WriteSuccessMsg(string msg)
        {
            WriteMessagePage("成功信息", msg, "javascript:history.back()");
        }

        /// <summary>显示给定标题的信息并结束响应</summary>
        public static void WriteMessage(string msg, string url, string title)
        {
            WriteMessagePage(title, msg, url);
        }

        private static void WriteMessagePage(string title, string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Clear drops anything already buffered, so the message page is the whole response.
            response.Clear();
            response.ContentType = "text/html";
            // msg is inserted as raw HTML, which is why callers pass li items, and title is
            // inserted unencoded; only url is attribute-encoded.
            response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>" + title + "</title></head><body><h3>" + title
                + "</h3><ul>" + msg + "</ul><p><a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">返回</a></p></body></html>");
            response.End();
        }

        /// <summary>节点列表及其下各级中第一个名为 name 的元素的文字，没有时为空串</summary>
        public static string GetXmlNode(XmlNodeList nodes, string name)
        {
            foreach (XmlNode node in nodes)
            {
                // Each node in the list is tested itself first and then searched in document
                // order. The first node that yields a match decides the result. name is placed
                // into an XPath expression, so it must be a valid element name.
                XmlNode found = node.Name == name ? node : node.SelectSingleNode(".//" + name);
                if (found != null)
                    return found.InnerText;
            }
            return "";
        }

        /// <summary>页面不被浏览器缓存</summary>
        public static void SetPageNoCache()
        {
            HttpResponse response = HttpContext.Current.Response;
            // NoCache, no-store and an already-expired Expires together cover HTTP/1.1 caches as
            // well as older ones.
            response.Cache.SetCacheability(HttpCacheability.NoCache);
            response.Cache.SetNoStore();
            response.Expires = -1;
        }

        /// <summary>弹出提示框，页面照常输出</summary>
        public static void JsAlert(string msg)
        {
            // JavaScriptStringEncode escapes quotes and line breaks, so msg cannot end the string
            // literal.
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");
        }

        /// <summary>弹出提示框后转到 url，并结束响应</summary>
        public static void JsAlert(string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            // Output written earlier is discarded, so only the script is sent before the response
            // ends.
            response.Clear();
            response.Write("<script type=\"text/javascript\">alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');location.href='"
                + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
            response.End();
        }

        /// <summary>HTML 编码；null 为空串</summary>
        public static string HtmlEncode(string input)
        {
            return HttpUtility.HtmlEncode(input ?? "");
        }

        /// <summary>把XML读为DataSet；空串时为空DataSet</summary>
        public static DataSet XmlToTable(string xml)
        {
            DataSet ds = new DataSet();
            // Without a schema, ReadXml infers tables and columns from the elements.
            if (!string.IsNullOrEmpty(xml))
                ds.ReadXml(new StringReader(xml));
            return ds;
        }

        /// <summary>
        /// 请求正文（一个值，如 "120,340"），与 .NET 的 Request.Form.ToString() 所得相同：URL 编码（"120%2c340"）。
        /// Mono 的 Request.Form.ToString() 不编码，且在不含 = 的正文后补 =。
        /// </summary>
        public static string FormString()
        {
            HttpRequest request = HttpContext.Current.Request;
            // The position is rewound because reading Request.Form earlier may already have
            // consumed the stream.
            request.InputStream.Position = 0;
            // Decoding and then re-encoding normalizes the body: "120,340" and "120%2C340" both
            // come out as "120%2c340", because UrlEncode uses lowercase hex.
            return HttpUtility.UrlEncode(HttpUtility.UrlDecode(new StreamReader(request.InputStream, request.ContentEncoding).ReadToEnd(), request.ContentEncoding), request.ContentEncoding);
        }

        /// <summary>分页导航：链接为本页网址加查询串 p=页码，其余查询串保留</summary>
        public static string ShowPage(int recordCount, int pageSize, int currentPage, bool showTotal, string unit)
        {
            // Ceiling division: 25 records at 10 per page gives 3 pages, and zero records still
            // give 1 page. pageSize must be positive.
            int pageCount = Math.Max(1, (recordCount + pageSize - 1) / pageSize);
            // Clamps the page into range, so 0 shows page 1 and page 9 of 3 shows page 3.
            currentPage = Math.Min(Math.Max(currentPage, 1), pageCount);
            StringBuilder sb = new StringBuilder();
            if (showTotal)
                sb.Append("共 " + recordCount + " " + unit + "&nbsp;&nbsp;");
            // Disabled entries are plain text, so on page 1 the first and previous entries are not
            // links.
            sb.Append(PageLink("首页", 1, currentPage > 1)).Append(PageLink("上一页", currentPage - 1, currentPage > 1));
            sb.Append(PageLink("下一页", currentPage + 1, currentPage < pageCount)).Append(PageLink("尾页", pageCount, currentPage < pageCount));
            sb.Append("页次：" + currentPage + "/" + pageCount + "页&nbsp;&nbsp;" + pageSize + " " + unit + "/页");
            return sb.ToString();
        }

        private static string PageLink(string text, int page, bool enabled)
        {
            if (!enabled)
                return text + "&nbsp;&nbsp;";
            HttpRequest request = HttpContext.Current.Request;
            // ParseQueryString("") supplies a collection whose ToString URL-encodes the pairs for
            // the link.
            NameValueCollection query = HttpUtility.ParseQueryString("");
            query.Add(request.QueryString);
            // Setting p replaces any existing p instead of adding a second one.
            query["p"] = page.ToString();
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(request.Path + "?" + query) + "\">" + text + "</a>&nbsp;&nbsp;";
        }
    }
}

using System.Web;

namespace EvreTix.Common
{
    public static class function
    {
        /// <summary>当前子站ID（查询串 nid），主站为 "0"</summary>
        public static string GetSiteID
        {
            get { return DataConverter.CLng(HttpContext.Current.Request.QueryString["nid"]).ToString(); }
        }

        /// <summary>显示错误信息并结束响应</summary>
        public static void WriteErrMsg(string msg, string url)
        {
            WriteMessagePage("错误信息", msg, url);
        }

        /// <summary>显示成功信息并结束响应</summary>
        public static void WriteSuccessMsg(string msg, string url)
        {
            WriteMessagePage("成功信息", msg, url);
        }

        private static void WriteMessagePage(string title, string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "text/html";
            response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>" + title + "</title></head><body><h3>" + title
                + "</h3><ul>" + msg + "</ul><p><a href=\"" + HttpUtility.HtmlAttributeEncode(url) + "\">返回</a></p></body></html>");
            response.End();
        }
    }
}

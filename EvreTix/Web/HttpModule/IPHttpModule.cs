/*
 * Hooks BeginRequest so that each request's client address is checked against the configured
 * blacklist, and a blocked request ends with a 403 page before later pipeline stages run.
 */
using System;
using System.Web;
using EvreTix.Components;

namespace EvreTix.Web.HttpModule
{
    /// <summary>
    /// 拒绝来自网站配置访问黑名单中IP的请求。
    /// </summary>
    public class IPHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += CheckIP;
        }

        private static void CheckIP(object sender, EventArgs e)
        {
            HttpApplication application = (HttpApplication)sender;
            string ip = application.Request.UserHostAddress;
            // The list is reread and split on every request, so edits apply at once; an entry must
            // equal the address string exactly, so no ranges or wildcards match.
            string[] blackList = SiteConfig.IPLockConfig.LockIPBlack.Split(new[] { ',', '\r', '\n', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (Array.IndexOf(blackList, ip) >= 0)
            {
                application.Response.StatusCode = 403;
                application.Response.ContentType = "text/html";
                application.Response.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\" /></head><body>您的IP（" + ip + "）已被禁止访问本站</body></html>");
                // CompleteRequest skips ahead to EndRequest, so no page handler runs for a blocked
                // address.
                application.CompleteRequest();
            }
        }

        public void Dispose()
        {
        }
    }
}

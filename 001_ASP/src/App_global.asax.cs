/*
 * Hooks the ASP.NET application lifecycle to keep a mail collection worker running, write
 * unhandled exceptions to the site log, and remember the request host for each new session.
 * Application_Start starts the worker once, and Application_BeginRequest checks it again on every
 * request, but only when the "Installed" app setting is true. The application state entry
 * "MailSends" holds the B_MailManage instance the request handler reuses. The session entry
 * "UrlReferrer" is written in Session_Start and cleared in Session_End.
 */
namespace ASP {
    using EvreTix.BLL;
    using EvreTix.BLL.APP;
    using EvreTix.Model;
    using EvreTix.Web.HttpModule;
    using EvreTix.Components;
    using EvreTix.ZLEnum;
    using System;
    using System.ComponentModel;
    using System.Security;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Mail;
    using System.Web.Security;
    using System.Web.Security.AntiXss;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    using System.Web.Profile;
    using System.Web.Configuration;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public class global_asax : HttpApplication {
        
        private static bool __initialized;
        
        /// <summary>
        /// Runs once per application domain, so the worker starts before any request reaches the
        /// install check in Application_BeginRequest.
        /// </summary>
        private void Application_Start(object sender, EventArgs e) {
            B_MailManage m_BranchManage = new B_MailManage();
            m_BranchManage.CreateCollectionProc();
        }
        
        private void Application_OnStart(object sender, EventArgs e) {
        }
        
        private void Application_End(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Logs only when OpenLog is "1". It records the innermost exception, and the " 在"
        /// replacement puts each stack frame on its own HTML line.
        /// </summary>
        private void Application_Error(object sender, EventArgs e) {
            if (SiteConfig.SiteOption.OpenLog == "1") {
                Exception baseException = Server.GetLastError().GetBaseException();
                M_LogInfo model = new M_LogInfo();
                model.Category = LogCategory.系统故障;
                model.Title = "程序异常";
                model.UserName = "";
                model.UserIP = Request.UserHostAddress;
                model.Priority = LogPriority.危急;
                model.ScriptName = Request.Url.ToString();
                model.Message = baseException.Message;
                model.Source = "异常源：<br />" + baseException.Source + "<br />" + "堆栈跟踪：<br />" + baseException.StackTrace.Replace(" 在", "<br />在");
                model.Timestamp = DateTime.Now;
                model.NodeID = 0;
                B_Log.Add(model);
            }
        }
        
        /// <summary>
        /// Reads the text after the last dot of the path, so "/a.b/page.aspx" splits into three
        /// parts and yields "aspx". Paths with no dot are skipped, and the extension check ignores
        /// case.
        /// </summary>
        private void Session_Start(object sender, EventArgs e) {
            string realUrl = HttpContext.Current.Request.Url.AbsolutePath;

            if (realUrl.IndexOf(".") > -1) {
                var s1 = realUrl;
                var sArray = s1.Split('.');
                var strExtension = sArray[sArray.Length - 1].ToString();

                if ((strExtension.ToLower() == "htm" || strExtension.ToLower() == "html" || strExtension.ToLower() == "aspx" || strExtension.ToLower() == "asp" || strExtension.ToLower() == "cs")) {
                    // Authority is the host plus any non-default port, not the full URL.
                    HttpContext.Current.Session["UrlReferrer"] = HttpContext.Current.Request.Url.Authority;
                }
            }
        }
        
        private void Application_AcquireRequestState(object sender, EventArgs e) {
        }
        
        /// <summary>
        /// Runs on every request, so the log cleanup and the worker check repeat each time while
        /// the site is installed.
        /// </summary>
        private void Application_BeginRequest(object sender, EventArgs e) {

            // 检查访问黑名单中的IP
            object m_HttpModuleObject = new IPHttpModule();

            // 安装并执行初始化	
            string hasInstall = WebConfigurationManager.AppSettings["Installed"].ToLower();
            // Convert.ToBoolean accepts only "true" or "false" here, after lowercasing. Any other
            // text throws.
            if (System.Convert.ToBoolean(hasInstall)) {
                B_MailManage mailqueue = new B_MailManage();
                if (SiteConfig.SiteOption.OpenLog == "1") {
                    mailqueue.RunDELlog();
                }

                // A stored instance is restarted only when its thread exists and has stopped. If
                // its CreateThread is null, nothing is started. The fresh instance above is used
                // only when the entry is missing.
                if (HttpContext.Current.Application["MailSends"] != null) {
                    mailqueue = ((B_MailManage)(HttpContext.Current.Application["MailSends"]));
                    if (((mailqueue != null) && (mailqueue.CreateThread != null))
                                && !mailqueue.CreateThread.IsAlive) {

                        mailqueue.CreateCollectionProc();
                    }
                }
                else {
                    mailqueue.CreateCollectionProc();
                }
            }
        }
        
        private void Session_End(object sender, EventArgs e) {
            // Any exception here is swallowed, so ending a session never fails.
            try {
                HttpContext.Current.Session["UrlReferrer"] = null;
            }
            catch {
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode]
        public global_asax() {
            // The static flag is set on the first construction only. Nothing in this class reads
            // it afterwards.
            if ((global_asax.__initialized == false)) {
                
                global_asax.__initialized = true;
            }
        }
        
        /// <summary>
        /// Context.Profile is cast directly to DefaultProfile, so any other profile type throws
        /// InvalidCastException.
        /// </summary>
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
    }
}

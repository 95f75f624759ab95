/*
 * Wraps the writer given to the server form so its action attribute holds the request's raw URL,
 * which stays the address the browser asked for even after the path is rewritten.
 */
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.Adapters;

namespace Sample.Web.UI.Adapters
{
    /// <summary>
    /// 服务器表单的 action 用请求本身的地址（地址重写后仍提交回访问的地址）。
    /// </summary>
    public class FormRewriterControlAdapter : ControlAdapter
    {
        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(new RewriteFormHtmlTextWriter(writer));
        }

        private class RewriteFormHtmlTextWriter : HtmlTextWriter
        {
            public RewriteFormHtmlTextWriter(TextWriter writer) : base(writer)
            {
                InnerWriter = writer;
            }

            public override void WriteAttribute(string name, string value, bool fEncode)
            {
                // The name test is case-sensitive; with no current HttpContext the original action
                // is kept, and fEncode still applies to the new value.
                if (name == "action" && HttpContext.Current != null)
                    value = HttpContext.Current.Request.RawUrl;
                base.WriteAttribute(name, value, fEncode);
            }
        }
    }
}

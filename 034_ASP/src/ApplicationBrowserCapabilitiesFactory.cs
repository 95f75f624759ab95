/*
 * Replaces the default browser-capability processing with one rule that maps HtmlForm controls to
 * a form-rewriting control adapter. Custom capability configuration adds nothing, and header
 * matching defers to the base factory.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    public class ApplicationBrowserCapabilitiesFactory : System.Web.Configuration.BrowserCapabilitiesFactory {
        
        public override void ConfigureCustomCapabilities(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            
        }
        
        /// <summary>
        /// The ignoreApplicationBrowsers flag is not consulted, so this single adapter rule is the
        /// whole default processing.
        /// </summary>
        protected override void DefaultProcessBrowsers(bool ignoreApplicationBrowsers, System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            this.DefaultrefbrowseridAProcess(headers, browserCaps);
        }
        
        private bool DefaultrefbrowseridAProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            System.Collections.IDictionary results = browserCaps.Capabilities;
            // The key is the assembly-qualified type name of HtmlForm, and the value names the
            // adapter type that replaces its rendering.
            browserCaps.Adapters["System.Web.UI.HtmlControls.HtmlForm, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"] =    "Sample.Web.UI.Adapters.FormRewriterControlAdapter";
            return true;
        }
        
        protected override void PopulateMatchedHeaders(System.Collections.IDictionary dictionary) {
            base.PopulateMatchedHeaders(dictionary);
        }
    }
}
#pragma warning restore 1591

using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Compilation;
using System.Web.Configuration;
using System.Xml;

[assembly: PreApplicationStartMethod(typeof(Sample.Web.UI.Adapters.BrowserAdaptersProvider), "Start")]

namespace Sample.Web.UI.Adapters
{
    /// <summary>
    /// Mono's System.Web has no BrowserCapabilitiesFactory (ASP.ApplicationBrowserCapabilitiesFactory cannot load there), and it reads
    /// the App_Browsers files but keeps only their capabilities: the controlAdapters are dropped. This provider adds the adapters
    /// of those files to every request's browser capabilities, keyed by control type as Mono's Control.ResolveAdapter looks them up.
    /// </summary>
    public class BrowserAdaptersProvider : HttpCapabilitiesDefaultProvider
    {
        private static readonly Dictionary<Type, Type> Adapters = new Dictionary<Type, Type>();

        public static void Start()
        {
            string folder = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Browsers");
            if (!Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder, "*.browser"))
            {
                XmlDocument document = new XmlDocument();
                document.Load(file);
                foreach (XmlElement adapter in document.GetElementsByTagName("adapter"))
                    Adapters[BuildManager.GetType(adapter.GetAttribute("controlType"), true)] = BuildManager.GetType(adapter.GetAttribute("adapterType"), true);
            }
            HttpCapabilitiesBase.BrowserCapabilitiesProvider = new BrowserAdaptersProvider();
        }

        public override HttpBrowserCapabilities GetBrowserCapabilities(HttpRequest request)
        {
            HttpBrowserCapabilities browser = base.GetBrowserCapabilities(request);
            foreach (KeyValuePair<Type, Type> adapter in Adapters)
                browser.Adapters[adapter.Key] = adapter.Value;
            return browser;
        }
    }
}

/*
 * Loads Site.config into a SiteConfigInfo and keeps it in the application cache with a file
 * dependency, so editing the file evicts the entry and the next access reads it again. Each static
 * property goes through ConfigInfo, so reading several properties means several cache lookups.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Xml.Serialization;

namespace EvreTix.Components
{
    /// <summary>
    /// 网站配置：读自 ~/Config/Site.config，文件改动后重新读取。
    /// </summary>
    public static class SiteConfig
    {
        private const string CacheKey = "EvreTix.SiteConfig";

        public static SiteInfo SiteInfo { get { return ConfigInfo().SiteInfo; } }
        public static SiteOption SiteOption { get { return ConfigInfo().SiteOption; } }
        public static UserConfig UserConfig { get { return ConfigInfo().UserConfig; } }
        public static MailConfig MailConfig { get { return ConfigInfo().MailConfig; } }
        public static IPLockConfig IPLockConfig { get { return ConfigInfo().IPLockConfig; } }

        public static SiteConfigInfo ConfigInfo()
        {
            SiteConfigInfo info = HttpRuntime.Cache[CacheKey] as SiteConfigInfo;
            if (info == null)
            {
                string path = Path.Combine(HttpRuntime.AppDomainAppPath, "Config", "Site.config");
                // A missing file throws here, and nothing is cached.
                using (FileStream stream = File.OpenRead(path))
                {
                    info = (SiteConfigInfo)new XmlSerializer(typeof(SiteConfigInfo)).Deserialize(stream);
                }
                HttpRuntime.Cache.Insert(CacheKey, info, new CacheDependency(path));
            }
            return info;
        }
    }
}

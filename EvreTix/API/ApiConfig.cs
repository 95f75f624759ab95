/*
 * Loads integration settings from an XML file given by a virtual path, which is mapped to a disk
 * path through the current HTTP request. Each setting is the trimmed text of the root element's
 * direct child with that name, or an empty string when that child is missing.
 */
using System.Web;
using System.Xml;

namespace EvreTix.API
{
    /// <summary>
    /// 整合接口配置，读自给定虚拟路径的XML文件（如 ~/API/pdo.config）。
    /// </summary>
    public class ApiConfig
    {
        public string ApiEnable { get; private set; }
        public string SysKey { get; private set; }
        public string AppID { get; private set; }
        /// <summary>竞猜游戏币是否同步到 Discuz 论坛（true/false，缺省为否）</summary>
        public string Discuz { get; private set; }

        /// <summary>
        /// Needs an active HTTP request, because HttpContext.Current is dereferenced to map the
        /// path.
        /// </summary>
        public ApiConfig(string virtualPath)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, external resources that the document references are not fetched
            // while loading.
            document.XmlResolver = null;
            document.Load(HttpContext.Current.Server.MapPath(virtualPath));
            ApiEnable = Read(document, "ApiEnable");
            SysKey = Read(document, "SysKey");
            AppID = Read(document, "AppID");
            Discuz = Read(document, "Discuz");
        }

        private static string Read(XmlDocument document, string name)
        {
            // The name is an XPath relative to the root element, so only a direct child such as
            // ApiEnable is found.
            XmlNode node = document.DocumentElement.SelectSingleNode(name);
            return node == null ? "" : node.InnerText.Trim();
        }
    }
}

/*
 * Reads WAP template paths from an XML file under the application root. getvalue deserializes a
 * fresh copy on each call without caching, and the file must exist.
 */
using System.IO;
using System.Web;
using System.Xml.Serialization;

namespace EvreTix.Components
{
    /// <summary>WAP配置（~/Config/WapConfig.config）：首页、列表页与内容页模板，为模板文件夹（TemplateDir）下的路径</summary>
    [XmlRoot("WapConfig")]
    public class B_WapConfig
    {
        public string IndexTemp = "";
        public string ListTemp = "";
        public string ContentTemp = "";

        /// <summary>
        /// Returns a new object; the instance it is called on is not filled in.
        /// </summary>
        public B_WapConfig getvalue()
        {
            using (FileStream stream = File.OpenRead(Path.Combine(HttpRuntime.AppDomainAppPath, "Config", "WapConfig.config")))
            {
                return (B_WapConfig)new XmlSerializer(typeof(B_WapConfig)).Deserialize(stream);
            }
        }
    }
}

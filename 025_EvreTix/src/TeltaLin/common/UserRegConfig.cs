/*
 * Loads an XML file and returns, in document order, the name attribute of each element with the
 * given tag name.
 */
using System.Collections.Generic;
using System.Web;
using System.Xml;
using System.Collections.Generic;
namespace TeltaLin.common
{
    public class UserRegConfig
    {
        public static List<string> GetInitUserReg(string xmlurl, string Jname)
        {
            List<string> li = new List<string>();//接收项数据
            XmlDataDocument xmldataroot = new XmlDataDocument();
            // With no resolver, external references such as a DTD are not fetched during Load.
            xmldataroot.XmlResolver = null;
            xmldataroot.Load(xmlurl);
            XmlReader xmlreader = new XmlNodeReader(xmldataroot);
            while (xmlreader.Read())
            {
                // Elements without a name attribute are skipped. For example, an item element with
                // name a adds "a" when Jname is item.
                if (xmlreader.NodeType == XmlNodeType.Element && xmlreader.Name == Jname && (xmlreader.MoveToAttribute("name")))//读取指定节点
                {
                    li.Add(xmlreader.Value);
                }
            }
            return li;
        }
    }
}

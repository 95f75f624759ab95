/*
 * Holds one node in the site tree with its parent and depth, type, URLs, SEO text, template files,
 * allowed content models and per-site settings. IsNull starts true, and the constructor sets all
 * twenty text fields to empty across three chained assignments, so no string starts null.
 */
namespace EvreTix.Model
{
    /// <summary>节点：栏目、单页、外部链接；NodeBySite 为 5 时是子站（频道），SiteConfige 为其站点配置</summary>
    public class M_Node
    {
        public M_Node()
        {
            IsNull = true;
            NodeName = NodeDir = Tips = NodeUrl = NodeListUrl = NodePic = Description = Meta_Keywords = Meta_Description = "";
            ListTemplateFile = IndexTemplate = LastinfoTemplate = HotinfoTemplate = ProposeTemplate = "";
            // ContentModel starts empty, so splitting it on commas yields a single empty string,
            // not an empty array; code reading the ID list has to skip that blank entry.
            ContentModel = Custom = OpenTypeTrue = ItemOpenTypeTrue = AuditNodeList = SiteConfige = "";
        }

        public bool IsNull { get; set; }
        public int NodeID { get; set; }
        public string NodeName { get; set; }
        /// <summary>存放文件夹名</summary>
        public string NodeDir { get; set; }
        public int ParentID { get; set; }
        public int Depth { get; set; }
        /// <summary>0根节点 1栏目 2单页 3外部链接</summary>
        public int NodeType { get; set; }
        public int NodeBySite { get; set; }
        public string Tips { get; set; }
        public string NodeUrl { get; set; }
        public string NodeListUrl { get; set; }
        public string NodePic { get; set; }
        public string Description { get; set; }
        public string Meta_Keywords { get; set; }
        public string Meta_Description { get; set; }
        public string ListTemplateFile { get; set; }
        public string IndexTemplate { get; set; }
        public string LastinfoTemplate { get; set; }
        public string HotinfoTemplate { get; set; }
        public string ProposeTemplate { get; set; }
        /// <summary>可用的内容模型ID，逗号分隔</summary>
        public string ContentModel { get; set; }
        public string Custom { get; set; }
        public string OpenTypeTrue { get; set; }
        public string ItemOpenTypeTrue { get; set; }
        public string AuditNodeList { get; set; }
        public string SiteConfige { get; set; }
    }
}

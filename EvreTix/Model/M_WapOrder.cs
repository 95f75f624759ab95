/*
 * Holds one layout item of a WAP page: the page it sits on, the node it links to, its content type
 * and text, its position, whether a line break follows, and its sort order; UbbContent and OMore
 * start empty.
 */
namespace EvreTix.Model
{
    /// <summary>WAP页面的版面条目（ZL_WapOrder）：MainNode 为所在页面（0 为首页），Nodeid 为栏目链接指向的节点</summary>
    public class M_WapOrder
    {
        public M_WapOrder()
        {
            UbbContent = OMore = "";
        }

        public int O_ID { get; set; }
        public int MainNode { get; set; }
        public int Nodeid { get; set; }
        /// <summary>1栏目链接 2UBB 3WML</summary>
        public int UbbType { get; set; }
        public string UbbContent { get; set; }
        /// <summary>1顶部 2中部 3底部</summary>
        public int Postion { get; set; }
        public string OMore { get; set; }
        /// <summary>1：其后换行</summary>
        public int NBR { get; set; }
        public int OrderID { get; set; }
    }
}

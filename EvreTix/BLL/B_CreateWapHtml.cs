/*
 * Turns WAP layout rows and UBB text into WML. OutStr walks the rows in table order and appends
 * each one according to its UbbType, handing type 2 to CreateWHtml. The login query built from
 * spID is appended only to the links that OutStr writes itself.
 */
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>WAP页面的版面条目与UBB内容转为WML</summary>
    public class B_CreateWapHtml
    {
        /// <summary>
        /// 版面条目依次输出：类型1为前缀加节点链接（节点0为首页），类型2为UBB，类型3为WML原样；NBR为1时其后换行。spID 不为 "-1" 时加到链接上
        /// </summary>
        public string OutStr(DataTable orders, string spID)
        {
            // UrlEncode keeps spID intact inside the query; for example, "a b" becomes "a+b".
            string login = spID == "-1" ? "" : "spID=" + HttpUtility.UrlEncode(spID);
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in orders.Rows)
            {
                int nodeid = DataConverter.CLng(row["Nodeid"]);
                // Rows with any other UbbType add nothing, though NBR still applies to them.
                switch (DataConverter.CLng(row["UbbType"]))
                {
                    case 1:
                        // Inside WML the query separator is written as &amp;. For example, node 7
                        // with spID 3 gives WapColumnList.aspx?nodeid=7&amp;spID=3.
                        string url = nodeid == 0 ? "index.aspx" + (login == "" ? "" : "?" + login) : "WapColumnList.aspx?nodeid=" + nodeid + (login == "" ? "" : "&amp;" + login);
                        sb.Append(row["UbbContent"] + "<a href=\"" + url + "\">" + (nodeid == 0 ? "首页" : row["NodeName"].ToString()) + "</a>");
                        break;
                    case 2:
                        sb.Append(CreateWHtml(row["UbbContent"].ToString(), spID));
                        break;
                    case 3:
                        sb.Append(row["UbbContent"]);
                        break;
                }
                if (DataConverter.CLng(row["NBR"]) == 1)
                    sb.Append("<br/>");
            }
            return sb.ToString();
        }

        /// <summary>UBB转为WML：[img]地址[/img] 为图片，[url=地址]文字[/url] 为链接，换行为 &lt;br/&gt;</summary>
        public string CreateWHtml(string ubb, string spID)
        {
            string wml = Regex.Replace(ubb, @"\[img\]([\s\S]*?)\[/img\]", "<img src=\"$1\" alt=\"\"/>", RegexOptions.IgnoreCase);
            wml = Regex.Replace(wml, @"\[url=([^\]]*)\]([\s\S]*?)\[/url\]", "<a href=\"$1\">$2</a>", RegexOptions.IgnoreCase);
            // Windows line ends are normalised first, so no stray carriage return is left in front
            // of each <br/>.
            return wml.Replace("\r\n", "\n").Replace("\n", "<br/>");
        }
    }
}

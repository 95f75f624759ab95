/*
 * Builds inline onclick script for admin pages. title and id are inserted unescaped, so they must
 * not contain quotes.
 */
namespace EvreTix.Common
{
    /// <summary>后台页面用的脚本片段</summary>
    public static class Fun
    {
        /// <summary>点击时用 x_open 弹出窗口显示编号为 id 的帮助文档</summary>
        public static string GetHelpOnclick(string title, string id, int width, int height)
        {
            return "x_open('" + title + "','/manage/Help.aspx?ID=" + id + "'," + width + "," + height + ");";
        }
    }
}

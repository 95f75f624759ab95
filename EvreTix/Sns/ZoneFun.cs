/*
 * Strips the member-space tags from template HTML and leaves the rest unchanged.
 */
using System;
using System.Text.RegularExpressions;

namespace EvreTix.Sns
{
    /// <summary>会员空间（SNS）的模板标签</summary>
    public static class ZoneFun
    {
        /// <summary>替换模板中的空间标签 $Zone_名称$；本站没有会员空间，标签替换为空串</summary>
        public static string MessageReplace(string html, int userId, Guid zoneId, Guid itemId)
        {
            // The trailing $ is optional, so both "$Zone_Name$" and "$Zone_Name" are removed.
            return Regex.Replace(html, @"\$Zone_\w+\$?", "");
        }
    }
}

/*
 * Builds page HTML from templates. CreateHtml swaps label tags for content fetched through B_Label
 * and then inserts the site name. GetContentPage cuts text into chunks of a fixed size. GetPage
 * expands the first {loop}...{/loop} block into one link per page.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using EvreTix.Components;

namespace EvreTix.BLL
{
    /// <summary>按模板生成页面</summary>
    public class B_CreateHtml
    {
        /// <summary>替换模板中的标签：{ZL.Label id="名称" /} 为该标签的内容，{$SiteName/} 为网站名称</summary>
        public string CreateHtml(string template, int nodeId, int itemId, string specialId)
        {
            B_Label label = new B_Label();
            // Each match triggers its own GetLabel lookup, so a label used twice is fetched twice.
            // nodeId, itemId and specialId play no part in the result.
            string html = Regex.Replace(template, "\\{ZL\\.Label id=\"([^\"]*)\"\\s*/\\}", m => label.GetLabel(m.Groups[1].Value).Content);
            return html.Replace("{$SiteName/}", SiteConfig.SiteInfo.SiteName);
        }

        /// <summary>把内容按每页 size 个字符分页</summary>
        public IList<string> GetContentPage(string content, int size)
        {
            List<string> pages = new List<string>();
            // A size of zero or less makes the whole text a single page. For example, 25
            // characters with size 10 give pages of 10, 10 and 5 characters, and empty text gives
            // no pages.
            for (int start = 0; start < content.Length; start += size > 0 ? size : content.Length)
                pages.Add(content.Substring(start, Math.Min(size > 0 ? size : content.Length, content.Length - start)));
            return pages;
        }

        /// <summary>
        /// 分页链接：模板 {loop}其他页$$$当前页{/loop} 对每一页输出一次，其中 {$pageurl/} 为该页网址（本页加 ItemID 与 page），{$pageid/} 为页码
        /// </summary>
        public string GetPage(string template, int itemId, int page, int pageCount, int pageSize)
        {
            Match loop = Regex.Match(template, @"\{loop\}([\s\S]*?)\{/loop\}");
            if (!loop.Success)
                return template;
            string[] items = loop.Groups[1].Value.Split(new[] { "$$$" }, StringSplitOptions.None);
            StringBuilder sb = new StringBuilder();
            for (int i = 1; i <= pageCount; i++)
            {
                // Without $$$ the single part is used for every page, the current page included.
                string item = i == page && items.Length > 1 ? items[1] : items[0];
                sb.Append(item.Replace("{$pageurl/}", "?ItemID=" + itemId + "&amp;page=" + i).Replace("{$pageid/}", i.ToString()));
            }
            // Only the first loop block is replaced; the text before and after it is kept.
            return template.Substring(0, loop.Index) + sb + template.Substring(loop.Index + loop.Length);
        }
    }
}

/*
 * Static string helpers for pages: a Base64 round trip of UTF-8 text, substring and truncation
 * that accept short or null input, and HTML encoding that turns line breaks into br tags. Each
 * method works only on its arguments and shares no state.
 */
using System;
using System.Text;
using System.Web;

namespace EvreTix.Common
{
    public static class BaseClass
    {
        /// <summary>UTF-8 文本转为Base64（订单号等放进网址时用）</summary>
        public static string ToBase64String(string input)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input ?? ""));
        }

        /// <summary>Base64 还原为 UTF-8 文本；不是有效的Base64时为空串</summary>
        public static string FromBase64String(string input)
        {
            try
            {
                // Spaces are turned back into '+' first, because a '+' in a Base64 value carried
                // in a query string arrives as a space once decoded. Null decodes to an empty
                // string.
                return Encoding.UTF8.GetString(Convert.FromBase64String((input ?? "").Replace(' ', '+')));
            }
            catch (FormatException)
            {
                return "";
            }
        }

        /// <summary>从 start 起取 length 个字符，超出部分不取</summary>
        public static string Left(string input, int start, int length)
        {
            if (string.IsNullOrEmpty(input) || start >= input.Length || start < 0)
                return "";
            // The length is clamped to what remains, so "abcdef" with start 4 and length 10 gives
            // "ef". The length must not be negative.
            return input.Substring(start, Math.Min(length, input.Length - start));
        }

        /// <summary>截取前 length 个字符，截断时加省略号</summary>
        public static string CutText(string input, int length)
        {
            // Text that already fits is returned as it is, so the ellipsis appears only when
            // characters are dropped: "abcdef" with length 4 gives "abcd...".
            if (string.IsNullOrEmpty(input) || input.Length <= length)
                return input ?? "";
            return input.Substring(0, length) + "...";
        }

        /// <summary>截取前 length 个字符，截断时接上 tail</summary>
        public static string CutText(string input, int length, string tail)
        {
            if (string.IsNullOrEmpty(input) || input.Length <= length)
                return input ?? "";
            return input.Substring(0, length) + tail;
        }

        /// <summary>HTML 编码，换行转为 br</summary>
        public static string Htmlcode(string input)
        {
            // "\r\n" is replaced before "\n" so that a Windows line break yields one br, not two.
            return HttpUtility.HtmlEncode(input ?? "").Replace("\r\n", "<br />").Replace("\n", "<br />");
        }
    }
}

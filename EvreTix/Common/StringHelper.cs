/*
 * String helpers: lowercase hex MD5 digests, membership tests for separated lists, comma joining
 * into a StringBuilder, truncation with a tail, and Base64 encoding of UTF-8 text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvreTix.Common
{
    public static class StringHelper
    {
        /// <summary>UTF-8 文本的32位小写MD5</summary>
        public static string MD5(string input)
        {
            return MD5A(input, Encoding.UTF8);
        }

        /// <summary>按指定编码取32位小写MD5</summary>
        public static string MD5A(string input, Encoding encoding)
        {
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // Null is hashed as empty text. Each of the 16 bytes becomes two lowercase hex
                // digits, giving 32 characters.
                byte[] hash = md5.ComputeHash(encoding.GetBytes(input ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>以 separator 分隔的 list 中是否有 item</summary>
        public static bool FoundCharInArr(string list, string item, string separator)
        {
            // Items must match exactly, including case: in the list "1,12", the item "1" is found
            // but "2" is not. list must not be null.
            return System.Array.IndexOf(list.Split(new[] { separator }, System.StringSplitOptions.None), item) >= 0;
        }

        /// <summary>把 value 接到 sb 后，与已有内容以逗号分隔</summary>
        public static void AppendString(StringBuilder sb, string value)
        {
            // A comma goes only after existing content, so appending "a" and then "b" to an empty
            // builder gives "a,b".
            if (sb.Length > 0)
                sb.Append(",");
            sb.Append(value);
        }

        /// <summary>超过 length 个字符时截取前 length 个并接上 tail</summary>
        public static string SubString(string input, int length, string tail)
        {
            input = input ?? "";
            return input.Length > length ? input.Substring(0, length) + tail : input;
        }

        public static string Base64StringEncode(string input)
        {
            // Unlike BaseClass.ToBase64String, null is not replaced here, so input must not be
            // null.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input));
        }

        /// <summary>不解码：原样返回</summary>
        public static string Base64StringDecode(string input)
        {
            return input;
        }
    }
}

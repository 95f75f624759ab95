/*
 * Screens requests and provides small text utilities. StartProcessRequest runs the shared
 * SqlInjection pattern over every query-string and form value; on a match it hands off to
 * function.WriteErrMsg, which writes an error page and ends the response. The other methods
 * measure, strip or mask text, or build random digit strings from one shared Random that is used
 * only under a lock.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace EvreTix.Common
{
    public static class DataSecurity
    {
        private static readonly Random random = new Random();
        /// <summary>
        /// Matches a quote, semicolon or keyword that is followed by whitespace and then a second
        /// keyword. So "x' or 1=1" and "select count" match, while a lone "select" does not.
        /// </summary>
        private static readonly Regex SqlInjection = new Regex(@"('|;|\b(and|or|exec|insert|select|delete|update|drop|truncate|declare|union)\b)\s+(and|or|exec|insert|select|delete|update|drop|truncate|declare|union|char|count|master)\b", RegexOptions.IgnoreCase);

        /// <summary>检查请求的查询串与表单，含SQL注入语句时显示错误并结束请求</summary>
        public static void StartProcessRequest()
        {
            HttpRequest request = HttpContext.Current.Request;
            if (HasInjection(request.QueryString) || HasInjection(request.Form))
            {
                function.WriteErrMsg("<li>您提交的数据中含有非法字符</li>", request.Path);
            }
        }

        private static bool HasInjection(NameValueCollection values)
        {
            foreach (string key in values.AllKeys)
            {
                // Keys starting with "__" are skipped. In WebForms these are hidden fields such as
                // __VIEWSTATE, whose encoded content is not checked.
                if (key != null && key.StartsWith("__"))
                    continue;
                string value = values[key];
                if (value != null && SqlInjection.IsMatch(value))
                    return true;
            }
            return false;
        }

        /// <summary>字符长度：汉字等双字节字符计2</summary>
        public static int Len(string input)
        {
            if (string.IsNullOrEmpty(input))
                return 0;
            int length = 0;
            foreach (char c in input)
                length += c > 127 ? 2 : 1;
            return length;
        }

        /// <summary>去掉可用于拼接SQL或HTML的字符：' " ; &lt; &gt; 与 --</summary>
        public static string FilterBadChar(string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            // "--" is removed only as a pair, so a lone hyphen is kept: "a-b--c" gives "a-bc". The
            // result is then trimmed.
            return Regex.Replace(input, "['\";<>]|--", "").Trim();
        }

        /// <summary>把网站配置 SiteOption/Sensitivity 中的敏感词（以 | 分隔）换成 *</summary>
        public static string ProcessSen(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            // Null or empty input is returned unchanged, including null. The word list is read
            // through SiteConfig on every call, and each word is replaced by the same number of
            // asterisks, in list order.
            foreach (string word in EvreTix.Components.SiteConfig.SiteOption.Sensitivity.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                input = input.Replace(word, new string('*', word.Length));
            return input;
        }

        /// <summary>以时间和随机数组成的文件名（不含扩展名）</summary>
        public static string MakeFileRndName()
        {
            // A 17-digit millisecond timestamp followed by 4 random digits gives a 21-digit name.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + RandomNum(4);
        }

        /// <summary>指定位数的随机数字串</summary>
        public static string RandomNum(int length)
        {
            StringBuilder sb = new StringBuilder();
            // Random is not thread-safe, so concurrent requests use the shared instance only under
            // this lock.
            lock (random)
            {
                for (int i = 0; i < length; i++)
                    sb.Append(random.Next(10));
            }
            return sb.ToString();
        }
    }
}

/*
 * Checks a payment return by rebuilding the signed text from the query and comparing its MD5 with
 * the sign parameter. It also reads the return code and the order number. Key must be set before
 * GetPayValueFromUrl is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace tenpay_med_aspx
{
    /// <summary>
    /// 财付通中介交易返回的签名校验：sign 应为除 sign 外各非空参数按名排序后 "名=值&amp;…&amp;key=密钥" 的gb2312大写MD5
    /// </summary>
    public class Md5Pay
    {
        /// <summary>商户密钥</summary>
        public string Key { get; set; }

        /// <summary>返回码，0为成功</summary>
        public int Retcode { get; private set; }

        /// <summary>读取返回参数并校验签名；paymentID 得到商户订单号（mch_vno）</summary>
        public bool GetPayValueFromUrl(NameValueCollection query, ref string paymentID)
        {
            int retcode;
            // A missing or non-numeric retcode becomes -1, so it can never be read as success (0).
            Retcode = int.TryParse(query["retcode"], out retcode) ? retcode : -1;
            paymentID = query["mch_vno"];
            List<string> names = new List<string>();
            foreach (string name in query.AllKeys)
            {
                if (name != null && name != "sign" && !string.IsNullOrEmpty(query[name]))
                    names.Add(name);
            }
            // Ordinal sort, so capitals come first: "Zeta" sorts before "alpha".
            names.Sort(string.CompareOrdinal);
            StringBuilder text = new StringBuilder();
            foreach (string name in names)
                text.Append(name + "=" + query[name] + "&");
            text.Append("key=" + Key);
            // The comparison is case-sensitive, and the digest is uppercased first, so a sign sent
            // in lowercase never matches.
            return EvreTix.Common.StringHelper.MD5A(text.ToString(), Encoding.GetEncoding("gb2312")).ToUpper() == query["sign"];
        }
    }
}

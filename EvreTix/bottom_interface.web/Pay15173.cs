/*
 * Holds the fields of a 15173 card payment and signs them with the merchant ID, key and return URL
 * given to the constructor. The card type, number and password properties are not part of the
 * signed text.
 */
using System;
using System.Text;

namespace bottom_interface.web
{
    /// <summary>
    /// 15173充值卡支付的提交参数与签名
    /// </summary>
    public class Pay15173
    {
        private string bargainorId;
        private string key;
        private string returnUrl;

        public Pay15173(string bargainorId, string key, string returnUrl, string selectUrl)
        {
            this.bargainorId = bargainorId;
            this.key = key;
            this.returnUrl = returnUrl;
        }

        public string Sp_billno { get; set; }
        public string Pay_type { get; set; }
        public string Ka_type1 { get; set; }
        public string Ka_number1 { get; set; }
        public string Ka_password1 { get; set; }
        public string Attach { get; set; }
        public string Zidy_code { get; set; }
        public decimal Total_fee { get; set; }

        /// <summary>
        /// "bargainor_id=&amp;sp_billno=&amp;total_fee=&amp;pay_type=&amp;return_url=&amp;attach=&amp;zidy_code=&amp;key=" 的gb2312大写MD5
        /// </summary>
        public string GetPaySign()
        {
            // Fields are joined in this fixed order, with null properties as empty text. Total_fee
            // uses decimal.ToString in the current culture and keeps its scale, so 10.50m gives
            // "total_fee=10.50".
            string text = "bargainor_id=" + bargainorId + "&sp_billno=" + Sp_billno + "&total_fee=" + Total_fee + "&pay_type=" + Pay_type
                + "&return_url=" + returnUrl + "&attach=" + Attach + "&zidy_code=" + Zidy_code + "&key=" + key;
            return EvreTix.Common.StringHelper.MD5A(text, Encoding.GetEncoding("gb2312")).ToUpper();
        }
    }
}

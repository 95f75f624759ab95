/*
 * Holds one online payment record with its number, platform, amounts, success time, status and
 * notes; IsNull starts true and the three strings start empty. MoneyPay and MoneyTrue are decimal,
 * and SuccessTime stays DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>在线支付记录</summary>
    public class M_Payment
    {
        public M_Payment()
        {
            IsNull = true;
            PaymentNum = "";
            PlatformInfo = "";
            Remark = "";
        }

        public bool IsNull { get; set; }
        public int PaymentID { get; set; }
        public string PaymentNum { get; set; }
        public int PayPlatID { get; set; }
        public decimal MoneyPay { get; set; }
        public decimal MoneyTrue { get; set; }
        public DateTime SuccessTime { get; set; }
        /// <summary>1已支付</summary>
        public int Status { get; set; }
        public string PlatformInfo { get; set; }
        public string Remark { get; set; }
    }
}

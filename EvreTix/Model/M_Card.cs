/*
 * VIP card record. The constructor sets only IsNull, so the date starts at DateTime.MinValue and
 * the numbers at 0.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>会员的VIP卡（ZL_Card）</summary>
    public class M_Card
    {
        public M_Card()
        {
            IsNull = true;
        }

        public bool IsNull { get; set; }
        public int Card_ID { get; set; }
        /// <summary>2为已激活</summary>
        public int CardState { get; set; }
        /// <summary>有效期至</summary>
        public DateTime CircumscribeTime { get; set; }
        public int VIPType { get; set; }
    }
}

/*
 * Holds one game top-up order from payment through to the game server, with Status, IsSend and
 * IsChange tracking separate stages. The constructor empties the text fields and stamps PayTime
 * with the local time, so a new order is dated at creation.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>游戏充值订单</summary>
    public class M_GM_Pay
    {
        public M_GM_Pay()
        {
            paymentNum = "";
            GameUser = "";
            GameIP = "";
            GamePort = "";
            Mobile = "";
            Post_x = "";
            // Defaults to one space rather than empty, the same value used for online-bank
            // payment, so a new order counts as that until card numbers are set.
            CardNum = " ";
            PayTime = DateTime.Now;
        }

        public int PayID { get; set; }
        public string paymentNum { get; set; }
        public int payPlatID { get; set; }
        public int GMID { get; set; }
        public int GameID { get; set; }
        public int AreaID { get; set; }
        public string GameUser { get; set; }
        public string GameIP { get; set; }
        public string GamePort { get; set; }
        public double Money { get; set; }
        public int Points { get; set; }
        /// <summary>1已支付</summary>
        public int Status { get; set; }
        public int IsHidden { get; set; }
        /// <summary>0未发送 1已发送 2发送失败</summary>
        public int IsSend { get; set; }
        /// <summary>0未改库 1已改库 2改库失败</summary>
        public int IsChange { get; set; }
        public int Ismobile { get; set; }
        public string Mobile { get; set; }
        public string Post_x { get; set; }
        public DateTime PayTime { get; set; }
        /// <summary>充值卡号，逗号分隔；网银支付为一个空格</summary>
        public string CardNum { get; set; }
    }
}

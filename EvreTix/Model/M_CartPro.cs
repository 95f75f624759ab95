/*
 * Holds one shopping-cart line as settable properties; nothing here links Pronum, Shijia and
 * AllMoney, so the caller must set the total itself.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>购物车中的商品（ZL_CartPro）</summary>
    public class M_CartPro
    {
        public M_CartPro()
        {
            Danwei = Proname = Username = Bindpro = "";
            // Addtime takes local time, not UTC, at the moment the object is built.
            Addtime = DateTime.Now;
        }

        public int CartID { get; set; }
        public int ProID { get; set; }
        public int Pronum { get; set; }
        /// <summary>实价</summary>
        public double Shijia { get; set; }
        public string Danwei { get; set; }
        public string Proname { get; set; }
        public double AllMoney { get; set; }
        public string Username { get; set; }
        public string Bindpro { get; set; }
        public DateTime Addtime { get; set; }
    }
}

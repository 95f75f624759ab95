/*
 * Holds one order: its status flags, buyer and delivery details, amounts and notes. The
 * constructor sets IsNull true, gives all twenty text fields an empty default and stamps AddTime
 * with local time, so a new order is dated at creation. Payment, stock, logistics and signing are
 * separate integer fields, and nothing here keeps them consistent.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>订单（ZL_Orderinfo）</summary>
    public class M_OrderList
    {
        public M_OrderList()
        {
            IsNull = true;
            OrderNo = Receiver = Reuser = Rename = Jiedao = Email = Invoice = city = Phone = ZipCode = "";
            Guojia = Shengfen = Chengshi = Diqu = Ordermessage = Merchandiser = Internalrecords = AddUser = "";
            Freight_remark = Balance_remark = "";
            AddTime = DateTime.Now;
        }

        public bool IsNull { get; set; }
        public int id { get; set; }
        public string OrderNo { get; set; }
        /// <summary>是否搁置（存档）</summary>
        public int Aside { get; set; }
        /// <summary>收款状态：1已经汇款</summary>
        public int Paymentstatus { get; set; }
        /// <summary>是否结算</summary>
        public int Settle { get; set; }
        public int Payment { get; set; }
        /// <summary>送货方式（ZL_Delivier.id）</summary>
        public int Delivery { get; set; }
        public int Outstock { get; set; }
        public int OrderStatus { get; set; }
        public int StateLogistics { get; set; }
        public int Signed { get; set; }
        public int Suspended { get; set; }
        public int Ordertype { get; set; }
        public int Userid { get; set; }
        public int Integral { get; set; }
        public int Developedvotes { get; set; }
        /// <summary>
        /// Mobile is an int, unlike the string Phone, so it cannot hold a leading zero or a plus
        /// sign.
        /// </summary>
        public int Mobile { get; set; }
        /// <summary>
        /// Amounts are doubles, so sums such as Ordersamount plus Freight can pick up binary
        /// rounding error; for example 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double Ordersamount { get; set; }
        public double Receivablesamount { get; set; }
        public double Specifiedprice { get; set; }
        public double Freight { get; set; }
        public double Balance_price { get; set; }
        public double Service_charge { get; set; }
        /// <summary>是否享受了VIP卡优惠</summary>
        public bool IsCount { get; set; }
        public DateTime AddTime { get; set; }
        public string Receiver { get; set; }
        public string Reuser { get; set; }
        public string Rename { get; set; }
        public string Jiedao { get; set; }
        public string Email { get; set; }
        public string Invoice { get; set; }
        /// <summary>
        /// city sits beside the separate Guojia, Shengfen, Chengshi and Diqu fields; nothing here
        /// keeps them in step.
        /// </summary>
        public string city { get; set; }
        public string Phone { get; set; }
        public string ZipCode { get; set; }
        public string Guojia { get; set; }
        public string Shengfen { get; set; }
        public string Chengshi { get; set; }
        public string Diqu { get; set; }
        public string Ordermessage { get; set; }
        public string Merchandiser { get; set; }
        public string Internalrecords { get; set; }
        public string AddUser { get; set; }
        public string Freight_remark { get; set; }
        public string Balance_remark { get; set; }
    }
}

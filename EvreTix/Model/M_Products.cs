/*
 * Holds one product with its catalog placement, pricing, stock, sales, wholesale, bonus and
 * display settings as settable properties. IsNull starts true and the constructor gives all
 * seventeen string properties an empty default. UpdateTime and AddTime have no default and stay
 * DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>商品（ZL_Commodities）</summary>
    public class M_Products
    {
        public M_Products()
        {
            IsNull = true;
            BarCode = "";
            Brand = "";
            Clearimg = "";
            Kayword = "";
            ProCode = "";
            Procontent = "";
            Producer = "";
            Proinfo = "";
            Proname = "";
            ProSeller = "";
            ProUnit = "";
            Thumbnails = "";
            Wholesalesinfo = Preset = ModeTemplate = AddUser = TableName = "";
        }

        public bool IsNull { get; set; }
        public int ID { get; set; }
        public int AllClickNum { get; set; }
        public int Allowed { get; set; }
        public string BarCode { get; set; }
        public string Brand { get; set; }
        public int Categoryid { get; set; }
        public string Clearimg { get; set; }
        public int ComModelID { get; set; }
        public int Dengji { get; set; }
        public int DownQuota { get; set; }
        public int Integral { get; set; }
        /// <summary>
        /// Integral and IntegralNum are separate integers; nothing here derives one from the other.
        /// </summary>
        public int IntegralNum { get; set; }
        public int isbest { get; set; }
        public int ishot { get; set; }
        public int isnew { get; set; }
        public int ItemID { get; set; }
        public int JisuanFs { get; set; }
        public string Kayword { get; set; }
        /// <summary>
        /// LinPrice and ShiPrice are doubles, so price arithmetic can carry binary rounding; 0.1
        /// times 3 gives 0.30000000000000004.
        /// </summary>
        public double LinPrice { get; set; }
        public int Nodeid { get; set; }
        public int ProClass { get; set; }
        public string ProCode { get; set; }
        public string Procontent { get; set; }
        public string Producer { get; set; }
        public string Proinfo { get; set; }
        public string Proname { get; set; }
        public string ProSeller { get; set; }
        public string ProUnit { get; set; }
        public int Quota { get; set; }
        public double ShiPrice { get; set; }
        /// <summary>
        /// Stock, StockDown and Sales are plain integers, and nothing here keeps Stock from going
        /// below zero.
        /// </summary>
        public int Stock { get; set; }
        public string Thumbnails { get; set; }
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// Weight is a whole number, so fractional weights cannot be stored.
        /// </summary>
        public int Weight { get; set; }
        public int Class { get; set; }
        public int ModelID { get; set; }
        /// <summary>
        /// ServerPeriod is a count whose unit ServerType names, so 2 with ServerType 2 reads as two
        /// months.
        /// </summary>
        public int ServerPeriod { get; set; }
        /// <summary>期限日期格式：3年 2月 1日</summary>
        public int ServerType { get; set; }
        public int Properties { get; set; }
        public int Sales { get; set; }
        public string Wholesalesinfo { get; set; }
        public int Wholesales { get; set; }
        public int Wholesaleone { get; set; }
        public int StockDown { get; set; }
        public double Rate { get; set; }
        public int Rateset { get; set; }
        public string Preset { get; set; }
        public int Propeid { get; set; }
        public int Recommend { get; set; }
        public int Largesspirx { get; set; }
        public string ModeTemplate { get; set; }
        public string AddUser { get; set; }
        public int DownCar { get; set; }
        public int ProjectType { get; set; }
        public DateTime AddTime { get; set; }
        /// <summary>模型表名（ItemID 为其中的行）</summary>
        public string TableName { get; set; }
        public int Istrue { get; set; }
        public int Isgood { get; set; }
        public int MakeHtml { get; set; }
        public int Sold { get; set; }
        public int Priority { get; set; }
        public int Largess { get; set; }
    }
}

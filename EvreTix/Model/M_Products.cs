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
        public int IntegralNum { get; set; }
        public int isbest { get; set; }
        public int ishot { get; set; }
        public int isnew { get; set; }
        public int ItemID { get; set; }
        public int JisuanFs { get; set; }
        public string Kayword { get; set; }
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
        public int Stock { get; set; }
        public string Thumbnails { get; set; }
        public DateTime UpdateTime { get; set; }
        public int Weight { get; set; }
    }
}

/*
 * Holds an album product's name, count, type, page-template and double-page flags and info text;
 * IsNull starts true and both strings start empty.
 */
namespace EvreTix.Model
{
    /// <summary>像册产品（ZL_MuProduct）</summary>
    public class M_MuProduct
    {
        public M_MuProduct()
        {
            IsNull = true;
            p_Name = "";
            p_info = "";
        }

        public bool IsNull { get; set; }
        public int p_ID { get; set; }
        public string p_Name { get; set; }
        public int p_num { get; set; }
        /// <summary>1 像册类，2 礼品类，3 其他类</summary>
        public int p_Type { get; set; }
        public int p_IspageTemplate { get; set; }
        public string p_info { get; set; }
        public int p_DoublePage { get; set; }
    }
}

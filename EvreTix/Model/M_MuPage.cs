/*
 * Holds one album page with its class, parent class, template, page number, default image pair and
 * XML; IsNull starts true and both strings start empty.
 */
namespace EvreTix.Model
{
    /// <summary>像册页面（ZL_MuPage）</summary>
    public class M_MuPage
    {
        public M_MuPage()
        {
            IsNull = true;
            U_PageUrl = "";
            U_Xml = "";
        }

        public bool IsNull { get; set; }
        public int U_PageID { get; set; }
        public int U_Class { get; set; }
        public int U_PClass { get; set; }
        public int U_Tid { get; set; }
        public int U_Pagenum { get; set; }
        /// <summary>分页默认图片 "a|b"</summary>
        public string U_PageUrl { get; set; }
        public string U_Xml { get; set; }
    }
}

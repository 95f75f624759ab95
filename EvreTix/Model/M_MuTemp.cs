/*
 * Holds an album template: title, class, parent class, size text, background image text, combined
 * layout and editor XML, and count. IsNull starts true and all four strings start empty, so a
 * missing background or layout reads as an empty string.
 */
namespace EvreTix.Model
{
    /// <summary>像册模板（ZL_MuTemp）</summary>
    public class M_MuTemp
    {
        public M_MuTemp()
        {
            IsNull = true;
            Mu_Title = "";
            Mu_Guige = "";
            Mu_BackImg = "";
            Mu_Xml = "";
        }

        public bool IsNull { get; set; }
        public int Mu_ID { get; set; }
        public string Mu_Title { get; set; }
        public int Mu_Class { get; set; }
        public int Mu_PClass { get; set; }
        /// <summary>尺寸规格 "宽|高"</summary>
        public string Mu_Guige { get; set; }
        /// <summary>背景图片，"|"后为站点根下的路径</summary>
        public string Mu_BackImg { get; set; }
        /// <summary>版面项 + "{xml_content}" + 编辑器的HTML</summary>
        public string Mu_Xml { get; set; }
        public int Mu_Num { get; set; }
    }
}

/*
 * Holds a print type's proportion text, face image XML, mask flag and mask image list; all three
 * strings start empty, so an unset mask list splits into one empty entry.
 */
namespace EvreTix.Model
{
    /// <summary>印刷类型（ZL_PrintType）</summary>
    public class M_PrintType
    {
        public M_PrintType()
        {
            P_Proportion = "";
            P_Ream = "";
            P_MaskUrl = "";
        }

        public string P_Proportion { get; set; }
        /// <summary>各面图片的XML：每行 ShowType、ShowPic、ShowMask</summary>
        public string P_Ream { get; set; }
        /// <summary>2 为提供遮罩</summary>
        public int P_Mask { get; set; }
        /// <summary>遮罩图片，逗号分隔</summary>
        public string P_MaskUrl { get; set; }
    }
}

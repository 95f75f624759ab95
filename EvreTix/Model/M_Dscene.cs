/*
 * Holds a booth scene's background and layout strings, both starting empty rather than null.
 */
namespace EvreTix.Model
{
    /// <summary>展位场景（ZL_Dscene）：DSceneDIV 为 "布局|展位内位置"</summary>
    public class M_Dscene
    {
        public M_Dscene()
        {
            DSceneBG = DSceneDIV = "";
        }

        public string DSceneBG { get; set; }
        public string DSceneDIV { get; set; }
    }
}

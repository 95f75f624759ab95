/*
 * Holds a style's name, category and count text; IsNull starts true and both strings start empty,
 * and SCount is text, not a number.
 */
namespace EvreTix.Model
{
    /// <summary>风格（ZL_Game_Skins）</summary>
    public class M_Game_Skins
    {
        public M_Game_Skins()
        {
            IsNull = true;
            SName = "";
            SCount = "";
        }

        public bool IsNull { get; set; }
        public int Sid { get; set; }
        public string SName { get; set; }
        /// <summary>游戏类别ID</summary>
        public int GroupID { get; set; }
        public string SCount { get; set; }
    }
}

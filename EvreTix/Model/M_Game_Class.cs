/*
 * Holds a game category's name and group ID; IsNull starts true, so a fresh object reads as having
 * no record.
 */
namespace EvreTix.Model
{
    /// <summary>游戏类别（ZL_Game_Class）</summary>
    public class M_Game_Class
    {
        public M_Game_Class()
        {
            IsNull = true;
            GClassName = "";
        }

        public bool IsNull { get; set; }
        public int GCID { get; set; }
        public string GClassName { get; set; }
        public int G_GroupID { get; set; }
    }
}

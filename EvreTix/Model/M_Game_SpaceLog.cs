/*
 * Holds one space log entry for a member, with a title, body and numeric LogType; IsNull starts
 * true and both strings start empty.
 */
namespace EvreTix.Model
{
    /// <summary>空间日志（ZL_Game_SpaceLog）</summary>
    public class M_Game_SpaceLog
    {
        public M_Game_SpaceLog()
        {
            IsNull = true;
            LTitle = "";
            Lcontent = "";
        }

        public bool IsNull { get; set; }
        public int Lid { get; set; }
        public int UserID { get; set; }
        public string LTitle { get; set; }
        public string Lcontent { get; set; }
        public int LogType { get; set; }
    }
}

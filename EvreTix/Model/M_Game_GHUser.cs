/*
 * Holds one member's record inside a guild: job, grade, contribution figures, money and medals.
 * IsNull starts true and only Medal gets an empty default, so AddTime and ExitTime stay at
 * DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>公会用户（ZL_Game_GHUser）</summary>
    public class M_Game_GHUser
    {
        public M_Game_GHUser()
        {
            IsNull = true;
            Medal = "";
        }

        public bool IsNull { get; set; }
        public int ID { get; set; }
        public int UID { get; set; }
        public int GID { get; set; }
        public int Job { get; set; }
        public int Grade { get; set; }
        public int Aurum { get; set; }
        public int Dedicative { get; set; }
        public int Experiential { get; set; }
        public decimal Money { get; set; }
        public string Medal { get; set; }
        public DateTime AddTime { get; set; }
        public DateTime ExitTime { get; set; }
    }
}

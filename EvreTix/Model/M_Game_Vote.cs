/*
 * Holds a guild poll's title, option text and time window; IsNull starts true, both strings start
 * empty, and both dates stay DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>公会投票（ZL_Game_Vote）</summary>
    public class M_Game_Vote
    {
        public M_Game_Vote()
        {
            IsNull = true;
            Vtitle = "";
            VConfig = "";
        }

        public bool IsNull { get; set; }
        public int Gid { get; set; }
        public string Vtitle { get; set; }
        /// <summary>投票选项</summary>
        public string VConfig { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ExpiredTime { get; set; }
    }
}

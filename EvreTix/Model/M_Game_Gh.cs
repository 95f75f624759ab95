/*
 * Holds a guild's profile, category, visuals, funds and approval state as settable properties.
 * IsNull starts true, and all seven text fields start empty, so none is null on a new object.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>公会（ZL_Game_Gh）</summary>
    public class M_Game_Gh
    {
        public M_Game_Gh()
        {
            IsNull = true;
            Gname = "";
            GLogo = "";
            Gbanner = "";
            Gmail = "";
            Visualize = "";
            bloc = "";
            FamilyName = "";
        }

        public bool IsNull { get; set; }
        public int Gid { get; set; }
        public string Gname { get; set; }
        /// <summary>游戏类别ID</summary>
        public int GameClass { get; set; }
        public int GCreateUserID { get; set; }
        public int Glevel { get; set; }
        public string GLogo { get; set; }
        public string Gbanner { get; set; }
        public string Gmail { get; set; }
        /// <summary>
        /// Gmoney is decimal, so sums of guild funds avoid binary floating-point rounding.
        /// </summary>
        public decimal Gmoney { get; set; }
        public int RegUserNum { get; set; }
        public int Skins { get; set; }
        public int Template { get; set; }
        public string Visualize { get; set; }
        public string bloc { get; set; }
        public string FamilyName { get; set; }
        public int Devote { get; set; }
        /// <summary>0未审核，1已审核</summary>
        public int GCheck { get; set; }
        /// <summary>
        /// CreateTime has no default and stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CreateTime { get; set; }
    }
}

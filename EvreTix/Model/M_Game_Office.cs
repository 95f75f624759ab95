/*
 * Holds one guild position, its level, holder and permission text; IsNull starts true, Permissions
 * starts empty, and CreateTime stays DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>公会职位（ZL_Game_Office）</summary>
    public class M_Game_Office
    {
        public M_Game_Office()
        {
            IsNull = true;
            Permissions = "";
        }

        public bool IsNull { get; set; }
        public int Oid { get; set; }
        public int Gid { get; set; }
        public int OClass { get; set; }
        public int Olevel { get; set; }
        public int OUserID { get; set; }
        public string Permissions { get; set; }
        public DateTime CreateTime { get; set; }
    }
}

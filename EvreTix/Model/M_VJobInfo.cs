/*
 * Holds one job posting with its text fields, an opening count, two timestamps and the owner ID.
 * The three strings start empty, and IsNull stays true until a row fills the object.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>招聘职位（ZL_VJobInfo）；JSclass 存发布职位的企业会员ID</summary>
    public class M_VJobInfo
    {
        public M_VJobInfo()
        {
            IsNull = true;
            Jname = "";
            Jadd = "";
            Jinfo = "";
        }

        public bool IsNull { get; set; }
        public int Jid { get; set; }
        public string Jname { get; set; }
        public int Jnum { get; set; }
        public string Jadd { get; set; }
        public string Jinfo { get; set; }
        public DateTime Jendtime { get; set; }
        public DateTime Jaddtime { get; set; }
        public int JSclass { get; set; }
    }
}

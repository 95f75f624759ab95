/*
 * Holds a 3D expo member's profile, counters and contact details as settable properties. The
 * constructor empties only the text fields, so the three DateTime fields start at
 * DateTime.MinValue and the integer counters at zero until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>3D展会用户（ZL_Duser）：Duserid 为行ID，Duid 为会员ID；Dutype 0买家 1参展商，DuShow 为参展商的展位ID</summary>
    public class M_Duser
    {
        public M_Duser()
        {
            // All nine contact and profile strings start empty, so they can be read without null
            // checks.
            Daddress = Dcorp = DEmail = Dfax = Dmetier = Dmobile = Dphone = DNewInfo = Dlogo = "";
        }

        public int Duserid { get; set; }
        public int Duid { get; set; }
        public int Dutype { get; set; }
        public int DuShow { get; set; }
        /// <summary>场景ID（ZL_Dscene）</summary>
        public int Dscene { get; set; }
        public int Dislogin { get; set; }
        /// <summary>未读留言数</summary>
        public int Dmessage { get; set; }
        /// <summary>可上传的商品数</summary>
        public int Dupicnum { get; set; }
        public DateTime Dexpiry { get; set; }
        public DateTime DendLogtime { get; set; }
        public DateTime DtopicTime { get; set; }
        public string Daddress { get; set; }
        public string Dcorp { get; set; }
        public string DEmail { get; set; }
        public string Dfax { get; set; }
        public string Dmetier { get; set; }
        public string Dmobile { get; set; }
        public string Dphone { get; set; }
        public string DNewInfo { get; set; }
        public string Dlogo { get; set; }
    }
}

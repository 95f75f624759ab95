/*
 * Holds a pending room application with exactly the properties of M_VideoHouse, so values read for
 * one can be copied member by member to the other; Rname starts empty and IsNull true until
 * SqlHelper.ToModel fills it from a row.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>视频房间申请（ZL_VideoHouseApply），审核通过后转为 ZL_VideoHouse</summary>
    public class M_VideoHouseApply
    {
        public M_VideoHouseApply()
        {
            IsNull = true;
            Rname = "";
        }

        public bool IsNull { get; set; }
        public int Rid { get; set; }
        public string Rname { get; set; }
        public int ComapnyID { get; set; }
        public int RJob { get; set; }
        public int RMaxSize { get; set; }
        public int RMinSize { get; set; }
        public int Rusernum { get; set; }
        public DateTime Addtime { get; set; }
        public DateTime Dredgetime { get; set; }
        public int Expires { get; set; }
        public int Ristrue { get; set; }
    }
}

/*
 * Holds a company's interview room for a job, with size limits, member count, two timestamps and
 * the open and approval flags. It has the same properties as M_VideoHouseApply, so
 * SqlHelper.ToModel fills either one from columns of the same names.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>面试视频房间（ZL_VideoHouse）；Expires 1 为开启，Ristrue 1 为审核通过</summary>
    public class M_VideoHouse
    {
        public M_VideoHouse()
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

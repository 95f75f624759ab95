/*
 * Holds one row per member present in a room, keyed by RID, with arrival and last-action times;
 * IsNull marks an object that no row has filled.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>视频房间中的在场会员（ZL_VRoom）；IsOut 非0为已被请出</summary>
    public class M_VRoom
    {
        public M_VRoom()
        {
            IsNull = true;
        }

        public bool IsNull { get; set; }
        public int ID { get; set; }
        public int RID { get; set; }
        public int UserID { get; set; }
        public DateTime ComeTime { get; set; }
        public DateTime ActionTiem { get; set; }
        public int IsOut { get; set; }
    }
}

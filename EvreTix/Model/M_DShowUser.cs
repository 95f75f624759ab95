/*
 * Records where a member stands in the exhibition hall, with X and Y coordinates and the last
 * update time; only D_Remark gets an empty default.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>展厅中的用户位置（ZL_DShowUser）：D_ShopID 为所在展位（0 在大厅），D_Remark 为展位内的位置</summary>
    public class M_DShowUser
    {
        public M_DShowUser()
        {
            D_Remark = "";
        }

        public int D_Sid { get; set; }
        public int D_ShowUserid { get; set; }
        public int D_ShowX { get; set; }
        public int D_ShowY { get; set; }
        public int D_ShopID { get; set; }
        public string D_Remark { get; set; }
        public DateTime DupdateTime { get; set; }
    }
}

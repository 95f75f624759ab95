/*
 * Holds one user-designed print linked to a product and user, with its layer list text and state;
 * only P_Ream starts empty, and P_AddTime stays DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>用户设计的印刷图片（ZL_Print）</summary>
    public class M_Print
    {
        public M_Print()
        {
            P_Ream = "";
        }

        public int P_Type_ID { get; set; }
        /// <summary>商品ID</summary>
        public int P_PID { get; set; }
        public int P_UserID { get; set; }
        /// <summary>图层列表：每层 "类型,层,x,y,图片或文字,宽或字体,高或字号|"</summary>
        public string P_Ream { get; set; }
        public int P_State { get; set; }
        public DateTime P_AddTime { get; set; }
    }
}

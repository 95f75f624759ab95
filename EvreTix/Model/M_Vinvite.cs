/*
 * Has the same shape as M_VResume, linking a member, a company and a job with a time and a video
 * address; IsNull stays true until a row fills it.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>面试邀请（ZL_Vinvite）</summary>
    public class M_Vinvite
    {
        public M_Vinvite()
        {
            IsNull = true;
            SendVideoUrl = "";
        }

        public bool IsNull { get; set; }
        public int Mid { get; set; }
        public int ComapnyID { get; set; }
        public int UserID { get; set; }
        public int JobID { get; set; }
        public DateTime Mtime { get; set; }
        public string SendVideoUrl { get; set; }
    }
}

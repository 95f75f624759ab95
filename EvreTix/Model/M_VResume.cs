/*
 * Links a member, a company and a job with a send time and a video address; IsNull stays true
 * until a database row fills the object.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>投递的视频简历（ZL_VResume）</summary>
    public class M_VResume
    {
        public M_VResume()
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

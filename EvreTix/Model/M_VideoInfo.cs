/*
 * Holds one uploaded video with its title, description, address, owner member and company IDs,
 * upload time and review state. The three strings start empty, so a NULL column that
 * SqlHelper.ToModel skips leaves "" rather than null.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>视频简历（ZL_VideoInfo）；VidClass 1 为企业视频，State 1 为审核通过</summary>
    public class M_VideoInfo
    {
        public M_VideoInfo()
        {
            IsNull = true;
            VidTitle = "";
            Vinfo = "";
            VideoUrl = "";
        }

        public bool IsNull { get; set; }
        public int Vid { get; set; }
        public string VidTitle { get; set; }
        public string Vinfo { get; set; }
        public string VideoUrl { get; set; }
        public int VidClass { get; set; }
        public int UserID { get; set; }
        public int ComapnyID { get; set; }
        public DateTime Uploadtime { get; set; }
        public int State { get; set; }
    }
}

/*
 * Holds one comment on a content item as settable properties; only Title and Contents get empty
 * defaults, so CommentTime starts at DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>内容评论（ZL_Comment）：GeneralID 为内容ID，PK 为真是支持、假是反对</summary>
    public class M_Comment
    {
        public M_Comment()
        {
            Title = Contents = "";
        }

        public int CommentID { get; set; }
        public int GeneralID { get; set; }
        public int UserID { get; set; }
        public string Title { get; set; }
        public string Contents { get; set; }
        public int Score { get; set; }
        public bool PK { get; set; }
        public bool Audited { get; set; }
        public DateTime CommentTime { get; set; }
    }
}

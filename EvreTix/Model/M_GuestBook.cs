/*
 * Holds one guestbook message or reply with its category, author, text, date and IP; IsNull starts
 * true, the three strings start empty, and GDate stays DateTime.MinValue until set.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>留言与回复（ZL_GuestBook）；ParentID 为0是留言，否则是该留言的回复</summary>
    public class M_GuestBook
    {
        public M_GuestBook()
        {
            IsNull = true;
            Title = "";
            TContent = "";
            IP = "";
        }

        public bool IsNull { get; set; }
        public int GID { get; set; }
        public int CateID { get; set; }
        public int ParentID { get; set; }
        public int UserID { get; set; }
        public string Title { get; set; }
        public string TContent { get; set; }
        public DateTime GDate { get; set; }
        public string IP { get; set; }
    }
}

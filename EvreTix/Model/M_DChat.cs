/*
 * Holds one exhibition-hall chat message; only the sender name and text get empty defaults, so
 * Caddtime is DateTime.MinValue until assigned.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>展厅聊天（ZL_DChat）：ChatType 0 未读私聊，2 已读私聊，1 大厅</summary>
    public class M_DChat
    {
        public M_DChat()
        {
            Cadduser = Ccontent = "";
        }

        public int ChatID { get; set; }
        public DateTime Caddtime { get; set; }
        public string Cadduser { get; set; }
        public int Ctouid { get; set; }
        public string Ccontent { get; set; }
        public int ChatType { get; set; }
    }
}

/*
 * Records gold a member paid to read an item, with start and end times; with no constructor, every
 * field starts at its type default.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>会员为阅读付过的金币（ZL_WapGolds）：TableType 1 为WAP文章，TableID 为其ID</summary>
    public class M_WapGolds
    {
        public int G_ID { get; set; }
        public int userid { get; set; }
        public int Golds { get; set; }
        public int TableID { get; set; }
        public int TableType { get; set; }
        public DateTime addtime { get; set; }
        public DateTime endtime { get; set; }
    }
}

/*
 * Holds one WAP node in a tree linked by PNodeid, with its depth, child flag, browsing limit and
 * gold price; NodeName and NodeInfo start empty, and there is no IsNull flag.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>WAP节点（ZL_WapNode）：PNodeid 为上级节点（0 为顶级），Child 为 1 时有下级节点</summary>
    public class M_WapNode
    {
        public M_WapNode()
        {
            NodeName = NodeInfo = "";
        }

        public int N_ID { get; set; }
        public string NodeName { get; set; }
        public string NodeInfo { get; set; }
        public int PNodeid { get; set; }
        public int Depth { get; set; }
        public int Child { get; set; }
        /// <summary>浏览权限：1所有人 2会员 3付费</summary>
        public int limit { get; set; }
        public int Points { get; set; }
        public DateTime addtime { get; set; }
    }
}

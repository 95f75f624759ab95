/*
 * Holds a WAP article with its node, text fields, reading limit and gold price, pin flag, rating
 * and time. It has no IsNull property, so SqlHelper.ToModel skips that step, and an empty result
 * shows only as A_ID 0.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>WAP文章（ZL_WapArticle）</summary>
    public class M_WapArticle
    {
        public M_WapArticle()
        {
            // The chained assignment gives all six strings the same empty value.
            title = author = soucer = KewWord = content = pic = "";
        }

        public int A_ID { get; set; }
        public int Nodeid { get; set; }
        public string title { get; set; }
        public string author { get; set; }
        public string soucer { get; set; }
        public string KewWord { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        /// <summary>阅读权限：1所有人 2会员 3付费（Points 金币）</summary>
        public int limit { get; set; }
        public int Points { get; set; }
        /// <summary>1：置顶</summary>
        public int GOTOP { get; set; }
        /// <summary>1普通 2推荐 3精品</summary>
        public int rate { get; set; }
        public DateTime addTime { get; set; }
    }
}

/*
 * Queries ZL_Pub through SqlHelper.Select, with filter, column list and ordering all given by the
 * caller as SQL text.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>互动（评论、投票、活动、留言、问券、统计）</summary>
    public class B_Pub
    {
        /// <summary>按给定的条件、字段与排序查询</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_Pub", fields, where, order);
        }
    }
}

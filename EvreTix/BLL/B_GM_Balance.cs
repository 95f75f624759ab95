/*
 * Reads settlement records from GM_Balance, passing the caller's column list, filter and order to
 * SqlHelper.Select.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>GM结算记录（GM_Balance）</summary>
    public class B_GM_Balance
    {
        /// <summary>strWhere 与 strOrder 为页面给出的SQL片段，原样拼入</summary>
        public DataTable Select_Where(string strWhere, string fields, string strOrder)
        {
            return SqlHelper.Select("GM_Balance", fields, strWhere, strOrder);
        }
    }
}

/*
 * Reads exhibition announcements from ZL_Daffiche, passing the column list, filter and order
 * straight to SqlHelper.Select.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>展会公告（ZL_Daffiche）：Dsendto 0 为所有人，否则为接收的用户类型（Dutype）</summary>
    public class B_Daffiche
    {
        /// <summary>where、fields、order 为调用方给出的SQL片段，order 可为空</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_Daffiche", fields, where, order);
        }
    }
}

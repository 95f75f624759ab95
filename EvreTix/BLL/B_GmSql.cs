/*
 * Queues SQL text in ZL_GmSql rows, each with a target ExecuteGid and an IsExecute flag, and lets
 * pages insert, save or filter them. InsertUpdate chooses between insert and update by the model's
 * ID.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>待在游戏服务器执行的SQL（ZL_GmSql）</summary>
    public class B_GmSql
    {
        public int GetInsert(M_GmSql info)
        {
            return SqlHelper.Insert("INSERT INTO ZL_GmSql (ExecuteGid, ExecuteSql, IsExecute) VALUES (@ExecuteGid, @ExecuteSql, @IsExecute)",
                SqlHelper.Param("@ExecuteGid", info.ExecuteGid), SqlHelper.Param("@ExecuteSql", info.ExecuteSql), SqlHelper.Param("@IsExecute", info.IsExecute));
        }

        /// <summary>ID 为0时新增，否则修改</summary>
        public void InsertUpdate(M_GmSql info)
        {
            if (info.ID == 0)
            {
                GetInsert(info);
                // The return is needed: falling through would also run the UPDATE with ID 0 after
                // the insert. The new row's id from GetInsert is dropped, so info.ID stays 0.
                return;
            }
            // Rewrites all three data columns from info, and the count from ExecuteSql is
            // discarded.
            SqlHelper.ExecuteSql("UPDATE ZL_GmSql SET ExecuteGid=@ExecuteGid, ExecuteSql=@ExecuteSql, IsExecute=@IsExecute WHERE ID=@ID",
                SqlHelper.Param("@ExecuteGid", info.ExecuteGid), SqlHelper.Param("@ExecuteSql", info.ExecuteSql), SqlHelper.Param("@IsExecute", info.IsExecute),
                SqlHelper.Param("@ID", info.ID));
        }

        /// <summary>strWhere 与 strOrder 为页面给出的SQL片段，原样拼入</summary>
        public DataTable Select_Where(string strWhere, string fields, string strOrder)
        {
            // The table name is fixed, and the three strings are passed unchanged to
            // SqlHelper.Select.
            return SqlHelper.Select("ZL_GmSql", fields, strWhere, strOrder);
        }
    }
}

/*
 * Records the gold a member paid to read an item, in ZL_WapGolds, where TableType and TableID name
 * the item. A read checks for a payment, and an insert stores a new one.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>会员为阅读付过的金币（ZL_WapGolds）</summary>
    public class B_WapGolds
    {
        /// <summary>会员对某条记录的付费；没有时 G_ID 为0</summary>
        public M_WapGolds GetSelect(int tableType, int tableId, int userId)
        {
            // All three values must match. The query has no ORDER BY, so if duplicates exist,
            // which row comes back is not defined.
            return SqlHelper.ExecuteModel<M_WapGolds>("SELECT * FROM ZL_WapGolds WHERE TableType=@TableType AND TableID=@TableID AND userid=@userid",
                SqlHelper.Param("@TableType", tableType), SqlHelper.Param("@TableID", tableId), SqlHelper.Param("@userid", userId));
        }

        public int GetInsert(M_WapGolds golds)
        {
            // Nothing here checks for an existing row first, so a repeated call adds a second
            // payment row.
            return SqlHelper.Insert("INSERT INTO ZL_WapGolds (userid, Golds, TableID, TableType, addtime, endtime) VALUES (@userid, @Golds, @TableID, @TableType, @addtime, @endtime)",
                SqlHelper.Param("@userid", golds.userid), SqlHelper.Param("@Golds", golds.Golds), SqlHelper.Param("@TableID", golds.TableID),
                SqlHelper.Param("@TableType", golds.TableType), SqlHelper.Param("@addtime", golds.addtime), SqlHelper.Param("@endtime", golds.endtime));
        }
    }
}

/*
 * Applications for video rooms in ZL_VideoHouseApply, with the same columns and key as
 * ZL_VideoHouse. Besides fetch, insert, update and delete by Rid, it can delete by a condition the
 * caller gives and can read all rows or filtered rows.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>视频房间申请（ZL_VideoHouseApply）</summary>
    public class B_VideoHouseApply
    {
        public M_VideoHouseApply GetSelect(int rid)
        {
            return SqlHelper.ExecuteModel<M_VideoHouseApply>("SELECT * FROM ZL_VideoHouseApply WHERE Rid=@Rid", SqlHelper.Param("@Rid", rid));
        }

        public int GetInsert(M_VideoHouseApply info)
        {
            // The column list is the same as in B_VideoHouse.GetInsert, so each field of an
            // application maps one to one onto a room row.
            return SqlHelper.Insert("INSERT INTO ZL_VideoHouseApply (Rname, ComapnyID, RJob, RMaxSize, RMinSize, Rusernum, Addtime, Dredgetime, Expires, Ristrue)"
                + " VALUES (@Rname, @ComapnyID, @RJob, @RMaxSize, @RMinSize, @Rusernum, @Addtime, @Dredgetime, @Expires, @Ristrue)", Parameters(info));
        }

        public bool GetUpdate(M_VideoHouseApply info)
        {
            return SqlHelper.ExecuteSql("UPDATE ZL_VideoHouseApply SET Rname=@Rname, ComapnyID=@ComapnyID, RJob=@RJob, RMaxSize=@RMaxSize, RMinSize=@RMinSize, Rusernum=@Rusernum,"
                + " Addtime=@Addtime, Dredgetime=@Dredgetime, Expires=@Expires, Ristrue=@Ristrue WHERE Rid=@Rid", Parameters(info)) > 0;
        }

        public bool GetDelete(int rid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VideoHouseApply WHERE Rid=@Rid", SqlHelper.Param("@Rid", rid)) > 0;
        }

        /// <summary>删除符合条件的申请；strWhere 为调用方给出的SQL片段</summary>
        public bool Delete_Where(string strWhere)
        {
            // The fragment follows WHERE as given. An empty or null strWhere leaves a bare WHERE,
            // and the statement fails. The result is true when at least one row was removed.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VideoHouseApply WHERE " + strWhere) > 0;
        }

        public DataTable Select_All()
        {
            // There is no ORDER BY, so rows come back in whatever order the database returns.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_VideoHouseApply");
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes fields before where.
            return SqlHelper.Select("ZL_VideoHouseApply", strField, strWhere, strOrder);
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_VideoHouseApply info)
        {
            // Only the update statement names @Rid; the insert does not.
            return new[] {
                SqlHelper.Param("@Rid", info.Rid), SqlHelper.Param("@Rname", info.Rname), SqlHelper.Param("@ComapnyID", info.ComapnyID), SqlHelper.Param("@RJob", info.RJob),
                SqlHelper.Param("@RMaxSize", info.RMaxSize), SqlHelper.Param("@RMinSize", info.RMinSize), SqlHelper.Param("@Rusernum", info.Rusernum),
                SqlHelper.Param("@Addtime", info.Addtime), SqlHelper.Param("@Dredgetime", info.Dredgetime), SqlHelper.Param("@Expires", info.Expires), SqlHelper.Param("@Ristrue", info.Ristrue) };
        }
    }
}

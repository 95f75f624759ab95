/*
 * Interview video rooms in ZL_VideoHouse, keyed by Rid: single-row fetch, insert, update and
 * delete, plus a filtered read. Insert and update take their values from one parameter builder.
 * Its ten data columns match ZL_VideoHouseApply in B_VideoHouseApply.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>面试视频房间（ZL_VideoHouse）</summary>
    public class B_VideoHouse
    {
        public M_VideoHouse GetSelect(int rid)
        {
            return SqlHelper.ExecuteModel<M_VideoHouse>("SELECT * FROM ZL_VideoHouse WHERE Rid=@Rid", SqlHelper.Param("@Rid", rid));
        }

        public int GetInsert(M_VideoHouse info)
        {
            // Rid is left out of the column list, so the builder's @Rid goes unused on insert.
            return SqlHelper.Insert("INSERT INTO ZL_VideoHouse (Rname, ComapnyID, RJob, RMaxSize, RMinSize, Rusernum, Addtime, Dredgetime, Expires, Ristrue)"
                + " VALUES (@Rname, @ComapnyID, @RJob, @RMaxSize, @RMinSize, @Rusernum, @Addtime, @Dredgetime, @Expires, @Ristrue)", Parameters(info));
        }

        public bool GetUpdate(M_VideoHouse info)
        {
            // Each data column is overwritten, including sizes, the user count and the dates, so a
            // partly filled model clears whatever it lacks.
            return SqlHelper.ExecuteSql("UPDATE ZL_VideoHouse SET Rname=@Rname, ComapnyID=@ComapnyID, RJob=@RJob, RMaxSize=@RMaxSize, RMinSize=@RMinSize, Rusernum=@Rusernum,"
                + " Addtime=@Addtime, Dredgetime=@Dredgetime, Expires=@Expires, Ristrue=@Ristrue WHERE Rid=@Rid", Parameters(info)) > 0;
        }

        public bool GetDelete(int rid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VideoHouse WHERE Rid=@Rid", SqlHelper.Param("@Rid", rid)) > 0;
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes fields before where, unlike this method.
            return SqlHelper.Select("ZL_VideoHouse", strField, strWhere, strOrder);
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_VideoHouse info)
        {
            // The names must match both statements above, so adding a column means changing this
            // list and both SQL strings.
            return new[] {
                SqlHelper.Param("@Rid", info.Rid), SqlHelper.Param("@Rname", info.Rname), SqlHelper.Param("@ComapnyID", info.ComapnyID), SqlHelper.Param("@RJob", info.RJob),
                SqlHelper.Param("@RMaxSize", info.RMaxSize), SqlHelper.Param("@RMinSize", info.RMinSize), SqlHelper.Param("@Rusernum", info.Rusernum),
                SqlHelper.Param("@Addtime", info.Addtime), SqlHelper.Param("@Dredgetime", info.Dredgetime), SqlHelper.Param("@Expires", info.Expires), SqlHelper.Param("@Ristrue", info.Ristrue) };
        }
    }
}

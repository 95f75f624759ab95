/*
 * Video applications in ZL_VResume: lookup and delete by Mid, an insert with inline parameters,
 * and a filtered read through SqlHelper.Select. There is no update.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>投递的视频简历（ZL_VResume）</summary>
    public class B_VResume
    {
        public M_VResume GetSelect(int mid)
        {
            return SqlHelper.ExecuteModel<M_VResume>("SELECT * FROM ZL_VResume WHERE Mid=@Mid", SqlHelper.Param("@Mid", mid));
        }

        public int GetInsert(M_VResume info)
        {
            // The column names are the same as in ZL_Vinvite, and the ComapnyID spelling must
            // match the table.
            return SqlHelper.Insert("INSERT INTO ZL_VResume (ComapnyID, UserID, JobID, Mtime, SendVideoUrl) VALUES (@ComapnyID, @UserID, @JobID, @Mtime, @SendVideoUrl)",
                SqlHelper.Param("@ComapnyID", info.ComapnyID), SqlHelper.Param("@UserID", info.UserID), SqlHelper.Param("@JobID", info.JobID),
                SqlHelper.Param("@Mtime", info.Mtime), SqlHelper.Param("@SendVideoUrl", info.SendVideoUrl));
        }

        public bool GetDelete(int mid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VResume WHERE Mid=@Mid", SqlHelper.Param("@Mid", mid)) > 0;
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes fields before where, unlike this method's parameter order.
            return SqlHelper.Select("ZL_VResume", strField, strWhere, strOrder);
        }
    }
}

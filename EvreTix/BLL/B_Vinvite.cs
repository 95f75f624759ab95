/*
 * Interview invitations in ZL_Vinvite: an insert with inline parameters and a filtered read
 * through SqlHelper.Select.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>面试邀请（ZL_Vinvite）</summary>
    public class B_Vinvite
    {
        public int GetInsert(M_Vinvite info)
        {
            // The columns match ZL_VResume one for one, including the ComapnyID spelling.
            return SqlHelper.Insert("INSERT INTO ZL_Vinvite (ComapnyID, UserID, JobID, Mtime, SendVideoUrl) VALUES (@ComapnyID, @UserID, @JobID, @Mtime, @SendVideoUrl)",
                SqlHelper.Param("@ComapnyID", info.ComapnyID), SqlHelper.Param("@UserID", info.UserID), SqlHelper.Param("@JobID", info.JobID),
                SqlHelper.Param("@Mtime", info.Mtime), SqlHelper.Param("@SendVideoUrl", info.SendVideoUrl));
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes fields before where.
            return SqlHelper.Select("ZL_Vinvite", strField, strWhere, strOrder);
        }
    }
}

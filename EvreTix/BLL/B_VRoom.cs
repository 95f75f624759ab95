/*
 * Tracks members in video rooms through ZL_VRoom. Each row holds a room ID, a member, the arrival
 * time, the last action time and an out flag. This class reads, adds and updates rows but has no
 * delete.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>视频房间中的在场会员（ZL_VRoom）</summary>
    public class B_VRoom
    {
        public M_VRoom GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_VRoom>("SELECT * FROM ZL_VRoom WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        public int GetInsert(M_VRoom info)
        {
            return SqlHelper.Insert("INSERT INTO ZL_VRoom (RID, UserID, ComeTime, ActionTiem, IsOut) VALUES (@RID, @UserID, @ComeTime, @ActionTiem, @IsOut)", Parameters(info));
        }

        public bool GetUpdate(M_VRoom info)
        {
            // Marking a member as gone is an update of IsOut. RID and UserID are rewritten too, so
            // pass the loaded row.
            return SqlHelper.ExecuteSql("UPDATE ZL_VRoom SET RID=@RID, UserID=@UserID, ComeTime=@ComeTime, ActionTiem=@ActionTiem, IsOut=@IsOut WHERE ID=@ID", Parameters(info)) > 0;
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            return SqlHelper.Select("ZL_VRoom", strField, strWhere, strOrder);
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_VRoom info)
        {
            // Only the update names @ID. ActionTiem is spelled here as the column is spelled.
            return new[] {
                SqlHelper.Param("@ID", info.ID), SqlHelper.Param("@RID", info.RID), SqlHelper.Param("@UserID", info.UserID),
                SqlHelper.Param("@ComeTime", info.ComeTime), SqlHelper.Param("@ActionTiem", info.ActionTiem), SqlHelper.Param("@IsOut", info.IsOut) };
        }
    }
}

/*
 * Reads, inserts and updates forum rank rows in ZL_BBS_Ranks. Each rank ties a role ID to a
 * minimum post count and a rank name, and rows are looked up or changed by RankID.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>论坛用户等级（ZL_BBS_Ranks）</summary>
    public class B_BBS_Ranks
    {
        public M_BBS_Ranks GetSelect(int rankID)
        {
            return SqlHelper.ExecuteModel<M_BBS_Ranks>("SELECT * FROM ZL_BBS_Ranks WHERE RankID=@RankID", SqlHelper.Param("@RankID", rankID));
        }

        /// <summary>新增等级，返回新等级ID</summary>
        public int GetInsert(M_BBS_Ranks m)
        {
            // RankID is not among the inserted columns, so the database assigns it; the return
            // value is whatever SqlHelper.Insert yields.
            return SqlHelper.Insert("INSERT INTO ZL_BBS_Ranks (RoleID, PostingCountMin, RankName) VALUES (@RoleID, @PostingCountMin, @RankName)",
                SqlHelper.Param("@RoleID", m.RoleID), SqlHelper.Param("@PostingCountMin", m.PostingCountMin), SqlHelper.Param("@RankName", m.RankName));
        }

        public bool GetUpdate(M_BBS_Ranks m)
        {
            // Returns true only when the database reports more than zero affected rows, so an
            // unknown RankID gives false.
            return SqlHelper.ExecuteSql("UPDATE ZL_BBS_Ranks SET RoleID=@RoleID, PostingCountMin=@PostingCountMin, RankName=@RankName WHERE RankID=@RankID",
                SqlHelper.Param("@RoleID", m.RoleID), SqlHelper.Param("@PostingCountMin", m.PostingCountMin), SqlHelper.Param("@RankName", m.RankName),
                SqlHelper.Param("@RankID", m.RankID)) > 0;
        }
    }
}

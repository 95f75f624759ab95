/*
 * Reads and deletes ZL_Game_Vote rows keyed by Vid. It offers a full list sorted by Vid
 * descending, one row mapped to M_Game_Vote, and a delete that is true only when the ExecuteSql
 * count is above zero.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会投票（ZL_Game_Vote）</summary>
    public class B_Game_Vote
    {
        public DataTable GetGameVoteAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Vote ORDER BY Vid DESC");
        }

        public M_Game_Vote GetGameVoteByVid(int vid)
        {
            return SqlHelper.ExecuteModel<M_Game_Vote>("SELECT * FROM ZL_Game_Vote WHERE Vid=@Vid", SqlHelper.Param("@Vid", vid));
        }

        public bool DeleteGameVote(int vid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Vote WHERE Vid=@Vid", SqlHelper.Param("@Vid", vid)) > 0;
        }
    }
}

/*
 * Read-only: returns every ZL_Game_VoteRecord row, highest ID first, as a DataTable.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>投票记录（ZL_Game_VoteRecord）</summary>
    public class B_Game_VoteRecord
    {
        public DataTable GetGameVoteRecordAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_VoteRecord ORDER BY ID DESC");
        }
    }
}

/*
 * Gives read-all and delete-by-ID access to ZL_Game_MeetRecord, listing the highest ID first. Each
 * call is a single parameterized SqlHelper statement with no shared state.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>会议记录（ZL_Game_MeetRecord）</summary>
    public class B_Game_MeetRecord
    {
        public DataTable GetGameAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_MeetRecord ORDER BY ID DESC");
        }

        public bool delGameMeetRecord(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_MeetRecord WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }
    }
}

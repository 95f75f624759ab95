/*
 * Reads and deletes ZL_Game_Meeting rows keyed by Mid. It offers a full list sorted by Mid
 * descending, one row mapped to M_Game_Meeting, and a delete that is true only when the ExecuteSql
 * count is above zero. Nothing here creates or edits a meeting.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会会议（ZL_Game_Meeting）</summary>
    public class B_Game_Meeting
    {
        public DataTable GetMeetingAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Meeting ORDER BY Mid DESC");
        }

        public M_Game_Meeting GetMeetingByMid(int mid)
        {
            return SqlHelper.ExecuteModel<M_Game_Meeting>("SELECT * FROM ZL_Game_Meeting WHERE Mid=@Mid", SqlHelper.Param("@Mid", mid));
        }

        public bool delGameMeeting(int mid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Meeting WHERE Mid=@Mid", SqlHelper.Param("@Mid", mid)) > 0;
        }
    }
}

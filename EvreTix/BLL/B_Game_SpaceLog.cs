/*
 * Reads and deletes ZL_Game_SpaceLog rows keyed by Lid. It offers a full list with the highest Lid
 * first, one row mapped to M_Game_SpaceLog, and a delete that is true only when the ExecuteSql
 * count is above zero.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>空间日志（ZL_Game_SpaceLog）</summary>
    public class B_Game_SpaceLog
    {
        public DataTable GetGameSpaceLogAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_SpaceLog ORDER BY Lid DESC");
        }

        public M_Game_SpaceLog GetGameSpaceLogById(int lid)
        {
            return SqlHelper.ExecuteModel<M_Game_SpaceLog>("SELECT * FROM ZL_Game_SpaceLog WHERE Lid=@Lid", SqlHelper.Param("@Lid", lid));
        }

        public bool DeleteGameSpaceLogByLid(int lid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_SpaceLog WHERE Lid=@Lid", SqlHelper.Param("@Lid", lid)) > 0;
        }
    }
}

/*
 * Lists ZL_Game_Log rows with the highest ID first and deletes one by ID. The delete returns true
 * only when ExecuteSql reports a count above zero.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>游戏日志（ZL_Game_Log）</summary>
    public class B_Game_Log
    {
        public DataTable GetGameLogAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Log ORDER BY ID DESC");
        }

        public bool DelLog(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Log WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }
    }
}

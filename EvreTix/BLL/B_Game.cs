/*
 * Reads games from GM_Game by gID: either the whole row as a DataTable or only gameName as a
 * string.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>运营游戏（GM_Game）</summary>
    public class B_Game
    {
        public DataTable searchGame(int gID)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM GM_Game WHERE gID=@gID", SqlHelper.Param("@gID", gID));
        }

        /// <summary>游戏名称；没有该游戏时为空串</summary>
        public string getGameNameBygID(int gID)
        {
            return (SqlHelper.ExecuteScalar("SELECT gameName FROM GM_Game WHERE gID=@gID", SqlHelper.Param("@gID", gID)) ?? "").ToString();
        }
    }
}

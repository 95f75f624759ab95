/*
 * Reads and deletes ZL_Game_Skins style rows keyed by Sid. It offers a full list sorted by Sid
 * descending, one row mapped to M_Game_Skins, and a delete that is true only when the ExecuteSql
 * count is above zero.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>风格（ZL_Game_Skins）</summary>
    public class B_Game_Skins
    {
        public DataTable GetGameSkinAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Skins ORDER BY Sid DESC");
        }

        public M_Game_Skins GetGameSkin(int sid)
        {
            return SqlHelper.ExecuteModel<M_Game_Skins>("SELECT * FROM ZL_Game_Skins WHERE Sid=@Sid", SqlHelper.Param("@Sid", sid));
        }

        public bool DelGameSkin(int sid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Skins WHERE Sid=@Sid", SqlHelper.Param("@Sid", sid)) > 0;
        }
    }
}

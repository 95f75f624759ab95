/*
 * Lists ZL_Game_SkinsClass rows with the highest ID first and deletes one by ID, which is true
 * only when the ExecuteSql count is above zero.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>风格类型（ZL_Game_SkinsClass）</summary>
    public class B_Game_SkinsClass
    {
        public DataTable GameSkinsClassAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_SkinsClass ORDER BY ID DESC");
        }

        public bool DelGameSkinClass(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_SkinsClass WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }
    }
}

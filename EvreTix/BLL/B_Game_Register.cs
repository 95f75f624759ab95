/*
 * Lists ZL_Game_Register rows with the highest ID first and deletes one by ID, which is true only
 * when the ExecuteSql count is above zero.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会注册申请（ZL_Game_Register）</summary>
    public class B_Game_Register
    {
        public DataTable GameRegisterAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Register ORDER BY ID DESC");
        }

        public bool delGameRegister(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Register WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }
    }
}

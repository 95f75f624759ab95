/*
 * Reads and writes ZL_Game_Class rows through SqlHelper, one parameterized statement per method,
 * with no state kept between calls. Rows are keyed by GCID. The full list and the name search
 * return DataTables with the highest GCID first, and the single lookup maps one row to
 * M_Game_Class.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>游戏类别（ZL_Game_Class）</summary>
    public class B_Game_Class
    {
        public int AddGameClass(M_Game_Class m)
        {
            // Only GClassName and G_GroupID are written, so GCID is left for the database to set.
            // The int returned is whatever SqlHelper.Insert reports.
            return SqlHelper.Insert("INSERT INTO ZL_Game_Class (GClassName, G_GroupID) VALUES (@GClassName, @G_GroupID)",
                SqlHelper.Param("@GClassName", m.GClassName), SqlHelper.Param("@G_GroupID", m.G_GroupID));
        }

        public bool UpdateGameClass(M_Game_Class m)
        {
            // m.GCID only selects the row; both other columns are overwritten from m. The result
            // is true only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_Game_Class SET GClassName=@GClassName, G_GroupID=@G_GroupID WHERE GCID=@GCID",
                SqlHelper.Param("@GClassName", m.GClassName), SqlHelper.Param("@G_GroupID", m.G_GroupID), SqlHelper.Param("@GCID", m.GCID)) > 0;
        }

        public M_Game_Class GameClassById(int id)
        {
            return SqlHelper.ExecuteModel<M_Game_Class>("SELECT * FROM ZL_Game_Class WHERE GCID=@GCID", SqlHelper.Param("@GCID", id));
        }

        public DataTable GameClassAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Class ORDER BY GCID DESC");
        }

        /// <summary>按类别名查找</summary>
        public DataTable GameClassType(string name)
        {
            // This is a substring match: a name of 'ab' becomes the pattern '%ab%'. An empty name
            // therefore matches every non-null GClassName, and % or _ inside the name act as LIKE
            // wildcards.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Class WHERE GClassName LIKE CONCAT('%', @Name, '%') ORDER BY GCID DESC", SqlHelper.Param("@Name", name));
        }

        public bool delGameClass(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Class WHERE GCID=@GCID", SqlHelper.Param("@GCID", id)) > 0;
        }
    }
}

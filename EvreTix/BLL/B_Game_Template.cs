/*
 * Read-only: returns every ZL_Game_Template row, highest ID first, as a DataTable.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会模板（ZL_Game_Template）</summary>
    public class B_Game_Template
    {
        public DataTable GetGameTemplateAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Template ORDER BY ID DESC");
        }
    }
}

/*
 * Reads booth scenes from ZL_Dscene: either all rows ordered by DSceneid, or one row by its id
 * mapped into an M_Dscene.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>展位场景（ZL_Dscene）</summary>
    public class B_Dscene
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Dscene ORDER BY DSceneid");
        }

        public M_Dscene GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_Dscene>("SELECT * FROM ZL_Dscene WHERE DSceneid=@DSceneid", SqlHelper.Param("@DSceneid", id));
        }
    }
}

/*
 * Loads one print type row from ZL_PrintType by its P_ID as an M_PrintType model.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>印刷类型（ZL_PrintType）</summary>
    public class B_PrintType
    {
        public M_PrintType GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_PrintType>("SELECT * FROM ZL_PrintType WHERE P_ID=@P_ID", SqlHelper.Param("@P_ID", id));
        }
    }
}

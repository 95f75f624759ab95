/*
 * Reads delivery methods from ZL_Delivier: either all of them ordered by id, or one by id mapped
 * into an M_Delivier.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>送货方式（ZL_Delivier）</summary>
    public class B_Delivier
    {
        public DataTable GetDelivierAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Delivier ORDER BY id");
        }

        public M_Delivier GetDelivierByid(int id)
        {
            return SqlHelper.ExecuteModel<M_Delivier>("SELECT * FROM ZL_Delivier WHERE id=@id", SqlHelper.Param("@id", id));
        }
    }
}

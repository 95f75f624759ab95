/*
 * Reads, adds, changes and deletes album product rows in ZL_MuProduct, keyed by p_ID. Insert and
 * update share the Params builder, which pairs each model property with its @name parameter. The
 * insert leaves p_ID out, and the update uses it only to find the row.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>像册产品（ZL_MuProduct）</summary>
    public class B_MuProduct
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_MuProduct");
        }

        public M_MuProduct GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_MuProduct>("SELECT * FROM ZL_MuProduct WHERE p_ID=@p_ID", SqlHelper.Param("@p_ID", id));
        }

        public int GetInsert(M_MuProduct model)
        {
            // p_ID is bound but not named in the INSERT, so the model's value for it has no effect
            // here.
            return SqlHelper.Insert("INSERT INTO ZL_MuProduct (p_Name, p_num, p_Type, p_IspageTemplate, p_info, p_DoublePage) VALUES (@p_Name, @p_num, @p_Type, @p_IspageTemplate, @p_info, @p_DoublePage)", Params(model));
        }

        public void GetUpdate(M_MuProduct model)
        {
            // Every listed column is replaced from the model, so a partly filled model blanks the
            // rest.
            SqlHelper.ExecuteSql("UPDATE ZL_MuProduct SET p_Name=@p_Name, p_num=@p_num, p_Type=@p_Type, p_IspageTemplate=@p_IspageTemplate, p_info=@p_info, p_DoublePage=@p_DoublePage WHERE p_ID=@p_ID", Params(model));
        }

        public bool GetDelete(int id)
        {
            // True only when a row with that p_ID was removed.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_MuProduct WHERE p_ID=@p_ID", SqlHelper.Param("@p_ID", id)) > 0;
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_MuProduct model)
        {
            return new[] { SqlHelper.Param("@p_ID", model.p_ID), SqlHelper.Param("@p_Name", model.p_Name), SqlHelper.Param("@p_num", model.p_num),
                SqlHelper.Param("@p_Type", model.p_Type), SqlHelper.Param("@p_IspageTemplate", model.p_IspageTemplate),
                SqlHelper.Param("@p_info", model.p_info), SqlHelper.Param("@p_DoublePage", model.p_DoublePage) };
        }
    }
}

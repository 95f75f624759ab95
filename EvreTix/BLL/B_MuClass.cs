/*
 * Reads and writes album template category rows in ZL_MuClass, keyed by cl_ID. Insert and update
 * share one parameter builder, Params, which maps each model column to its @name parameter. The
 * insert ignores @cl_ID, and the update uses it as the row key. Select_Where passes the caller's
 * where, fields and order text to SqlHelper.Select.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>像册模板分类（ZL_MuClass）</summary>
    public class B_MuClass
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_MuClass");
        }

        /// <summary>条件、字段与排序由调用者给出</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // where, fields and order go in as SQL text, so they must be valid MySQL for this
            // table.
            return SqlHelper.Select("ZL_MuClass", fields, where, order);
        }

        public M_MuClass GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_MuClass>("SELECT * FROM ZL_MuClass WHERE cl_ID=@cl_ID", SqlHelper.Param("@cl_ID", id));
        }

        public int GetInsert(M_MuClass model)
        {
            // Returns SqlHelper.Insert's result; the model's cl_ID is not written because the
            // INSERT names no cl_ID column.
            return SqlHelper.Insert("INSERT INTO ZL_MuClass (cl_Name, cl_Num, cl_GuiGe, cl_PClass, cl_Paiban, cl_Class) VALUES (@cl_Name, @cl_Num, @cl_GuiGe, @cl_PClass, @cl_Paiban, @cl_Class)", Params(model));
        }

        public void GetUpdate(M_MuClass model)
        {
            // Every column is overwritten from the model, and cl_ID only picks the row, so load
            // the model first to keep values you don't change.
            SqlHelper.ExecuteSql("UPDATE ZL_MuClass SET cl_Name=@cl_Name, cl_Num=@cl_Num, cl_GuiGe=@cl_GuiGe, cl_PClass=@cl_PClass, cl_Paiban=@cl_Paiban, cl_Class=@cl_Class WHERE cl_ID=@cl_ID", Params(model));
        }

        public bool GetDelete(int id)
        {
            // True when at least one row was removed; an unknown id gives false.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_MuClass WHERE cl_ID=@cl_ID", SqlHelper.Param("@cl_ID", id)) > 0;
        }

        /// <summary>
        /// All seven parameters serve both statements, so a new column must be added here and to
        /// both SQL texts.
        /// </summary>
        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_MuClass model)
        {
            return new[] { SqlHelper.Param("@cl_ID", model.cl_ID), SqlHelper.Param("@cl_Name", model.cl_Name), SqlHelper.Param("@cl_Num", model.cl_Num),
                SqlHelper.Param("@cl_GuiGe", model.cl_GuiGe), SqlHelper.Param("@cl_PClass", model.cl_PClass),
                SqlHelper.Param("@cl_Paiban", model.cl_Paiban), SqlHelper.Param("@cl_Class", model.cl_Class) };
        }
    }
}

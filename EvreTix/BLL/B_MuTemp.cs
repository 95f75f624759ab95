/*
 * Reads, updates and deletes album template rows in ZL_MuTemp, keyed by Mu_ID. Rows come back all
 * at once, filtered through SqlHelper.Select with caller-given SQL, or singly as an M_MuTemp
 * model.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>像册模板（ZL_MuTemp）</summary>
    public class B_MuTemp
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_MuTemp");
        }

        /// <summary>条件、字段与排序由调用者给出</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // where, fields and order are SQL text from the caller.
            return SqlHelper.Select("ZL_MuTemp", fields, where, order);
        }

        public M_MuTemp GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_MuTemp>("SELECT * FROM ZL_MuTemp WHERE Mu_ID=@Mu_ID", SqlHelper.Param("@Mu_ID", id));
        }

        public void GetUpdate(M_MuTemp model)
        {
            // Rewrites all seven content columns from the model; Mu_ID only picks the row, so load
            // the model first to keep unchanged values.
            SqlHelper.ExecuteSql("UPDATE ZL_MuTemp SET Mu_Title=@Mu_Title, Mu_Class=@Mu_Class, Mu_PClass=@Mu_PClass, Mu_Guige=@Mu_Guige, Mu_BackImg=@Mu_BackImg, Mu_Xml=@Mu_Xml, Mu_Num=@Mu_Num WHERE Mu_ID=@Mu_ID",
                SqlHelper.Param("@Mu_ID", model.Mu_ID), SqlHelper.Param("@Mu_Title", model.Mu_Title), SqlHelper.Param("@Mu_Class", model.Mu_Class),
                SqlHelper.Param("@Mu_PClass", model.Mu_PClass), SqlHelper.Param("@Mu_Guige", model.Mu_Guige), SqlHelper.Param("@Mu_BackImg", model.Mu_BackImg),
                SqlHelper.Param("@Mu_Xml", model.Mu_Xml), SqlHelper.Param("@Mu_Num", model.Mu_Num));
        }

        public bool GetDelete(int id)
        {
            // True only when a row was actually deleted.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_MuTemp WHERE Mu_ID=@Mu_ID", SqlHelper.Param("@Mu_ID", id)) > 0;
        }
    }
}

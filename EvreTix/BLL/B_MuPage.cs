/*
 * Reads and writes album page rows in ZL_MuPage, keyed by U_PageID. Insert and update both take
 * their parameters from Params; the insert leaves out U_PageID, and the update uses it only in the
 * WHERE clause. Filtered reads go through SqlHelper.Select with caller-supplied SQL fragments.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>像册页面（ZL_MuPage）</summary>
    public class B_MuPage
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_MuPage");
        }

        /// <summary>条件、字段与排序由调用者给出（"top n" 由 SqlHelper 换成 LIMIT n）</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // An order or field text such as "top 5" is rewritten by SqlHelper, not here.
            return SqlHelper.Select("ZL_MuPage", fields, where, order);
        }

        public M_MuPage GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_MuPage>("SELECT * FROM ZL_MuPage WHERE U_PageID=@U_PageID", SqlHelper.Param("@U_PageID", id));
        }

        public int GetInsert(M_MuPage model)
        {
            // The model's U_PageID is not written; the new row's key comes from the table.
            return SqlHelper.Insert("INSERT INTO ZL_MuPage (U_Class, U_PClass, U_Tid, U_Pagenum, U_PageUrl, U_Xml) VALUES (@U_Class, @U_PClass, @U_Tid, @U_Pagenum, @U_PageUrl, @U_Xml)", Params(model));
        }

        public void GetUpdate(M_MuPage model)
        {
            // Overwrites all six content columns from the model for the row whose U_PageID
            // matches.
            SqlHelper.ExecuteSql("UPDATE ZL_MuPage SET U_Class=@U_Class, U_PClass=@U_PClass, U_Tid=@U_Tid, U_Pagenum=@U_Pagenum, U_PageUrl=@U_PageUrl, U_Xml=@U_Xml WHERE U_PageID=@U_PageID", Params(model));
        }

        /// <summary>
        /// One array fits both statements; keep its names in step with both SQL texts.
        /// </summary>
        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_MuPage model)
        {
            return new[] { SqlHelper.Param("@U_PageID", model.U_PageID), SqlHelper.Param("@U_Class", model.U_Class), SqlHelper.Param("@U_PClass", model.U_PClass),
                SqlHelper.Param("@U_Tid", model.U_Tid), SqlHelper.Param("@U_Pagenum", model.U_Pagenum),
                SqlHelper.Param("@U_PageUrl", model.U_PageUrl), SqlHelper.Param("@U_Xml", model.U_Xml) };
        }
    }
}

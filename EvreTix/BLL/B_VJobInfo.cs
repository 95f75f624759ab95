/*
 * Job postings in ZL_VJobInfo: fetch, insert, update and delete by Jid, plus a full read and a
 * filtered read. Insert and update share one parameter builder, and the filtered read passes its
 * SQL fragments on to SqlHelper.Select.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>招聘职位（ZL_VJobInfo）</summary>
    public class B_VJobInfo
    {
        public M_VJobInfo GetSelect(int jid)
        {
            return SqlHelper.ExecuteModel<M_VJobInfo>("SELECT * FROM ZL_VJobInfo WHERE Jid=@Jid", SqlHelper.Param("@Jid", jid));
        }

        public int GetInsert(M_VJobInfo info)
        {
            // Jid is not in the column list, so the builder's @Jid goes unused here.
            return SqlHelper.Insert("INSERT INTO ZL_VJobInfo (Jname, Jnum, Jadd, Jinfo, Jendtime, Jaddtime, JSclass) VALUES (@Jname, @Jnum, @Jadd, @Jinfo, @Jendtime, @Jaddtime, @JSclass)", Parameters(info));
        }

        public bool GetUpdate(M_VJobInfo info)
        {
            // All seven columns are written from the model. Load the row first and change it,
            // rather than sending a partly filled model.
            return SqlHelper.ExecuteSql("UPDATE ZL_VJobInfo SET Jname=@Jname, Jnum=@Jnum, Jadd=@Jadd, Jinfo=@Jinfo, Jendtime=@Jendtime, Jaddtime=@Jaddtime, JSclass=@JSclass WHERE Jid=@Jid", Parameters(info)) > 0;
        }

        public bool GetDelete(int jid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_VJobInfo WHERE Jid=@Jid", SqlHelper.Param("@Jid", jid)) > 0;
        }

        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_VJobInfo");
        }

        /// <summary>strWhere、strField、strOrder 为调用方给出的SQL片段，where 与 order 可为空</summary>
        public DataTable Select_Where(string strWhere, string strField, string strOrder)
        {
            // SqlHelper.Select takes table, fields, where, order, which differs from this method's
            // own order of where, fields, order.
            return SqlHelper.Select("ZL_VJobInfo", strField, strWhere, strOrder);
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_VJobInfo info)
        {
            return new[] {
                SqlHelper.Param("@Jid", info.Jid), SqlHelper.Param("@Jname", info.Jname), SqlHelper.Param("@Jnum", info.Jnum), SqlHelper.Param("@Jadd", info.Jadd),
                SqlHelper.Param("@Jinfo", info.Jinfo), SqlHelper.Param("@Jendtime", info.Jendtime), SqlHelper.Param("@Jaddtime", info.Jaddtime), SqlHelper.Param("@JSclass", info.JSclass) };
        }
    }
}

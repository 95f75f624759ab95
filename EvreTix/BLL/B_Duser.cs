/*
 * Reads and saves exhibition users in ZL_Duser. The Fields array drives both the UPDATE statement
 * and the insert-or-update statement. Params builds one parameter per field from the model, in the
 * same order, and then adds @Duserid. Fields and the values array in Params must therefore stay
 * aligned.
 */
using System;
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>3D展会用户（ZL_Duser）</summary>
    public class B_Duser
    {
        /// <summary>
        /// Column names, listed in the same order that Params lists their values. Duserid is left
        /// out because it serves as the row key and is added separately.
        /// </summary>
        private static readonly string[] Fields = { "Duid", "Dutype", "DuShow", "Dscene", "Dislogin", "Dmessage", "Dupicnum", "Dexpiry", "DendLogtime", "DtopicTime",
            "Daddress", "Dcorp", "DEmail", "Dfax", "Dmetier", "Dmobile", "Dphone", "DNewInfo", "Dlogo" };

        /// <summary>where、fields、order 为调用方给出的SQL片段，order 可为空</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_Duser", fields, where, order);
        }

        public M_Duser GetSelect(int duserid)
        {
            return SqlHelper.ExecuteModel<M_Duser>("SELECT * FROM ZL_Duser WHERE Duserid=@Duserid", SqlHelper.Param("@Duserid", duserid));
        }

        /// <summary>会员（Duid）的展会用户</summary>
        public M_Duser GetSelectname(int userId)
        {
            return SqlHelper.ExecuteModel<M_Duser>("SELECT * FROM ZL_Duser WHERE Duid=@Duid", SqlHelper.Param("@Duid", userId));
        }

        /// <summary>表的第一行</summary>
        public M_Duser ConvertMD(DataTable dt)
        {
            return SqlHelper.ToModel<M_Duser>(dt);
        }

        public bool GetUpdate(M_Duser info)
        {
            // Builds "SET Duid=@Duid, Dutype=@Dutype, ..." for all nineteen fields, keyed by
            // Duserid.
            return SqlHelper.ExecuteSql("UPDATE ZL_Duser SET " + string.Join(", ", Array.ConvertAll(Fields, f => f + "=@" + f)) + " WHERE Duserid=@Duserid", Params(info)) > 0;
        }

        /// <summary>有此 Duserid 的行时更新，否则新增</summary>
        public bool InsertUpdate(M_Duser info)
        {
            // MySQL's ON DUPLICATE KEY UPDATE turns a clash on a unique key into an update of
            // every field in Fields. Each VALUES(col) takes the value that was just offered for
            // insert.
            return SqlHelper.ExecuteSql("INSERT INTO ZL_Duser (Duserid, " + string.Join(", ", Fields) + ") VALUES (@Duserid, @" + string.Join(", @", Fields)
                + ") ON DUPLICATE KEY UPDATE " + string.Join(", ", Array.ConvertAll(Fields, f => f + "=VALUES(" + f + ")")), Params(info)) > 0;
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Params(M_Duser d)
        {
            object[] values = { d.Duid, d.Dutype, d.DuShow, d.Dscene, d.Dislogin, d.Dmessage, d.Dupicnum, d.Dexpiry, d.DendLogtime, d.DtopicTime,
                d.Daddress, d.Dcorp, d.DEmail, d.Dfax, d.Dmetier, d.Dmobile, d.Dphone, d.DNewInfo, d.Dlogo };
            // One slot per field plus a final slot for @Duserid; for example, 19 fields give 20
            // parameters.
            MySql.Data.MySqlClient.MySqlParameter[] parameters = new MySql.Data.MySqlClient.MySqlParameter[Fields.Length + 1];
            for (int i = 0; i < Fields.Length; i++)
                parameters[i] = SqlHelper.Param("@" + Fields[i], values[i]);
            parameters[Fields.Length] = SqlHelper.Param("@Duserid", d.Duserid);
            return parameters;
        }
    }
}

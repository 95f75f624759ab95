/*
 * Runs parameterised MySQL statements and maps their results onto model objects. Every statement
 * passes through CreateCommand, which first runs Translate so SQL Server forms of TOP, DATEDIFF
 * and GETDATE work on MariaDB. Each call opens its own connection and disposes it before
 * returning. ToModel copies the first row into same-named properties and clears IsNull, and Insert
 * appends a LAST_INSERT_ID query to return the new key.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace EvreTix.SQLDAL
{
    /// <summary>
    /// 数据访问：所有语句都带参数执行；先把页面传入的SQL Server写法换成MariaDB的写法。
    /// </summary>
    public static class SqlHelper
    {
        public static string ConnectionString
        {
            // Read from configuration on every access; if the EvreTix entry is missing, the
            // indexer returns null and this throws NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings["EvreTix"].ConnectionString; }
        }

        public static MySqlParameter Param(string name, object value)
        {
            // A null value becomes DBNull.Value, so the parameter is sent as SQL NULL.
            return new MySqlParameter(name, value ?? DBNull.Value);
        }

        public static DataTable ExecuteTable(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = CreateCommand(conn, sql, parameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it again, which is why no
                // explicit Open is needed here.
                adapter.Fill(table);
                return table;
            }
        }

        public static object ExecuteScalar(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                // Returns the first column of the first row, or null when the query returns no
                // rows.
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecuteSql(string sql, params MySqlParameter[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = CreateCommand(conn, sql, parameters))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 取第一行填入同名属性并把 IsNull 设为 false；没有行时返回新建的空实例。
        /// </summary>
        public static T ExecuteModel<T>(string sql, params MySqlParameter[] parameters) where T : new()
        {
            return ToModel<T>(ExecuteTable(sql, parameters));
        }

        /// <summary>把表的第一行填入同名属性（同 ExecuteModel）</summary>
        public static T ToModel<T>(DataTable table) where T : new()
        {
            T model = new T();
            // With no rows the new instance is returned untouched, so IsNull keeps its constructor
            // value, which is true for the models here.
            if (table.Rows.Count == 0)
                return model;
            foreach (DataColumn column in table.Columns)
            {
                // Names match ignoring case, so a column named userid fills UserID; a column with
                // no public writable property of that name is ignored.
                PropertyInfo property = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                object value = table.Rows[0][column];
                // NULL values are skipped and the constructor default stays. ChangeType converts
                // other values, such as a BIGINT read as long 5 into an int property; a value it
                // cannot convert throws.
                if (property != null && property.CanWrite && value != DBNull.Value)
                    property.SetValue(model, Convert.ChangeType(value, property.PropertyType), null);
            }
            // Set even when no column matched, because reaching this point only means a row
            // existed.
            PropertyInfo isNull = typeof(T).GetProperty("IsNull");
            if (isNull != null)
                isNull.SetValue(model, false, null);
            return model;
        }

        /// <summary>按调用方给出的字段、条件与排序查询一个表；条件或排序为空时省略</summary>
        public static DataTable Select(string table, string fields, string where, string order)
        {
            // The parts are joined as given and no parameters are passed, so where and order must
            // be complete SQL; e.g. ("T", "*", "", "id desc") gives SELECT * FROM T ORDER BY id
            // desc.
            return ExecuteTable("SELECT " + fields + " FROM " + table + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                + (string.IsNullOrWhiteSpace(order) ? "" : " ORDER BY " + order));
        }

        /// <summary>执行插入语句，返回新行的自增ID</summary>
        public static int Insert(string sql, params MySqlParameter[] parameters)
        {
            // Both statements run in one command on one connection, which LAST_INSERT_ID needs
            // because its value is per connection; the scalar comes from the SELECT, since the
            // INSERT returns no result set.
            return Convert.ToInt32(ExecuteScalar(sql + "; SELECT LAST_INSERT_ID();", parameters));
        }

        private static MySqlCommand CreateCommand(MySqlConnection conn, string sql, MySqlParameter[] parameters)
        {
            MySqlCommand cmd = new MySqlCommand(Translate(sql), conn);
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }

        /// <summary>
        /// 把 top n、DATEDIFF(dd,a,b)、DateDiff(s,a,b)、getdate() 换成 LIMIT n、DATEDIFF(b,a)、TIMESTAMPDIFF(SECOND,a,b)、NOW()。
        /// </summary>
        public static string Translate(string sql)
        {
            // Only the first "select top n" is rewritten, and LIMIT goes at the end of the whole
            // text: "select top 5 * from t order by id" becomes "select * from t order by id LIMIT
            // 5".
            Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ") + " LIMIT " + top.Groups[1].Value;
            }
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "NOW()", RegexOptions.IgnoreCase);
            Regex dateDiff = new Regex(@"\bDATEDIFF\s*\(\s*(dd|d|day|s|ss|second)\s*,", RegexOptions.IgnoreCase);
            // Searches again from the start after each replacement, because the text has changed
            // length and old match positions no longer hold.
            for (Match m = dateDiff.Match(sql); m.Success; m = dateDiff.Match(sql))
            {
                int end;
                string[] args = SplitArgs(sql, m.Index + m.Length, out end);
                string unit = m.Groups[1].Value.ToLower();
                // MySQL DATEDIFF returns the first argument minus the second, so day units swap
                // the arguments: DATEDIFF(dd, addtime, getdate()) becomes DATEDIFF(NOW(),addtime).
                // Second units keep their order inside TIMESTAMPDIFF.
                string replacement = unit.StartsWith("d")
                    ? "DATEDIFF(" + args[1] + "," + args[0] + ")"
                    : "TIMESTAMPDIFF(SECOND," + args[0] + "," + args[1] + ")";
                // end is the index of the closing parenthesis, so end + 1 drops it from the old
                // text; if no closing parenthesis is found, end equals the length and Substring
                // throws.
                sql = sql.Substring(0, m.Index) + replacement + sql.Substring(end + 1);
            }
            return sql;
        }

        /// <summary>读取从start起、到闭括号为止的两个参数；end为闭括号的位置</summary>
        private static string[] SplitArgs(string sql, int start, out int end)
        {
            string[] args = new string[2];
            StringBuilder current = new StringBuilder();
            int depth = 0, index = 0;
            for (end = start; end < sql.Length; end++)
            {
                char c = sql[end];
                if (c == '(') depth++;
                // The post-decrement tests the depth before this parenthesis, so only a ')' at
                // depth 0 ends the call; in " a, NOW())" the first ')' closes NOW( and the second
                // ends the loop.
                if (c == ')' && depth-- == 0) break;
                // Only the first comma at depth 0 splits; later ones stay in the second argument,
                // and commas inside nested calls stay in theirs. Characters inside quoted strings
                // are counted like any others.
                if (c == ',' && depth == 0 && index == 0)
                {
                    args[index++] = current.ToString().Trim();
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            // Stores whatever followed the split; with no comma, args[1] stays null.
            args[index] = current.ToString().Trim();
            return args;
        }
    }
}

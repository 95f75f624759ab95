/*
 * Checks whether a table exists in the current database by counting its entry in
 * information_schema.
 */
using EvreTix.Common;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>数据库</summary>
    public class B_Data
    {
        /// <summary>数据库中是否已有此表</summary>
        public bool CheckTable(string tableName)
        {
            // DATABASE() limits the check to the schema of the current connection.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME=@TableName",
                SqlHelper.Param("@TableName", tableName))) > 0;
        }
    }
}

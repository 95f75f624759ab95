/*
 * Writes one ZL_Log row for each Add call. Add is static, so logging needs no B_Log instance, and
 * nothing is kept between calls.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>系统日志（ZL_Log）</summary>
    public class B_Log
    {
        public static void Add(M_LogInfo logInfo)
        {
            // Category and Priority are cast to int, so the table stores their numeric enum
            // values. No result is returned to the caller.
            SqlHelper.ExecuteSql("INSERT INTO ZL_Log (Category, Title, UserName, UserIP, Priority, ScriptName, Message, Source, Timestamp, NodeID)"
                + " VALUES (@Category, @Title, @UserName, @UserIP, @Priority, @ScriptName, @Message, @Source, @Timestamp, @NodeID)",
                SqlHelper.Param("@Category", (int)logInfo.Category), SqlHelper.Param("@Title", logInfo.Title), SqlHelper.Param("@UserName", logInfo.UserName),
                SqlHelper.Param("@UserIP", logInfo.UserIP), SqlHelper.Param("@Priority", (int)logInfo.Priority), SqlHelper.Param("@ScriptName", logInfo.ScriptName),
                SqlHelper.Param("@Message", logInfo.Message), SqlHelper.Param("@Source", logInfo.Source), SqlHelper.Param("@Timestamp", logInfo.Timestamp),
                SqlHelper.Param("@NodeID", logInfo.NodeID));
        }
    }
}

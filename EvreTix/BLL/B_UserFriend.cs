/*
 * Reads and writes a member's friend groups in ZL_UserFriendGroup, where a flag column keeps the
 * blacklist apart from ordinary groups. The list method maps rows by hand; the other methods go
 * through SqlHelper and share one parameter builder.
 */
using System.Collections.Generic;
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>会员的好友分组（ZL_UserFriendGroup）</summary>
    public class B_UserFriend
    {
        /// <summary>会员的分组；blackGroup 为 1 时取黑名单</summary>
        public List<M_UserFriendGroup> GetUserFriendGroupByUserID(int userID, int blackGroup)
        {
            List<M_UserFriendGroup> list = new List<M_UserFriendGroup>();
            // BlackGroup is matched exactly, so 0 gives ordinary groups and 1 the blacklist. When
            // two groups have the same OrderID, the order falls back to ID.
            DataTable dt = SqlHelper.ExecuteTable("SELECT * FROM ZL_UserFriendGroup WHERE UserID=@UserID AND BlackGroup=@BlackGroup ORDER BY OrderID, ID",
                SqlHelper.Param("@UserID", userID), SqlHelper.Param("@BlackGroup", blackGroup));
            foreach (DataRow dr in dt.Rows)
            {
                // The direct (int) casts need these columns to come back as 32-bit integers; any
                // other numeric type throws InvalidCastException. When there are no rows, the
                // result is an empty list.
                list.Add(new M_UserFriendGroup { ID = (int)dr["ID"], UserID = (int)dr["UserID"], GroupName = dr["GroupName"].ToString(),
                    BlackGroup = (int)dr["BlackGroup"], OrderID = (int)dr["OrderID"] });
            }
            return list;
        }

        public M_UserFriendGroup GetFriendGroupByID(int id)
        {
            return SqlHelper.ExecuteModel<M_UserFriendGroup>("SELECT * FROM ZL_UserFriendGroup WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        public int InsertUserFriendGroup(M_UserFriendGroup info)
        {
            return SqlHelper.Insert("INSERT INTO ZL_UserFriendGroup (UserID, GroupName, BlackGroup, OrderID) VALUES (@UserID, @GroupName, @BlackGroup, @OrderID)", Parameters(info));
        }

        public bool UpdateUserFriendGroup(M_UserFriendGroup info)
        {
            // UserID is rewritten as well, so a model carrying the wrong UserID moves the group to
            // another member.
            return SqlHelper.ExecuteSql("UPDATE ZL_UserFriendGroup SET UserID=@UserID, GroupName=@GroupName, BlackGroup=@BlackGroup, OrderID=@OrderID WHERE ID=@ID", Parameters(info)) > 0;
        }

        public bool DelUserFriendGroup(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_UserFriendGroup WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }

        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_UserFriendGroup info)
        {
            // Only the update statement names @ID; the insert leaves it out.
            return new[] { SqlHelper.Param("@ID", info.ID), SqlHelper.Param("@UserID", info.UserID), SqlHelper.Param("@GroupName", info.GroupName),
                SqlHelper.Param("@BlackGroup", info.BlackGroup), SqlHelper.Param("@OrderID", info.OrderID) };
        }
    }
}

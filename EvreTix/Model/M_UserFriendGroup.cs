/*
 * Holds one friend group owned by a member, with its name, blacklist flag and sort position;
 * GroupName starts empty, never null.
 */
namespace EvreTix.Model
{
    /// <summary>好友分组（ZL_UserFriendGroup）</summary>
    public class M_UserFriendGroup
    {
        public M_UserFriendGroup()
        {
            GroupName = "";
        }

        public int ID { get; set; }
        public int UserID { get; set; }
        public string GroupName { get; set; }
        /// <summary>1 为黑名单</summary>
        public int BlackGroup { get; set; }
        public int OrderID { get; set; }
    }
}

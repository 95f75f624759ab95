/*
 * Data record for an administrator account. The constructor sets every string property to an empty
 * string and IsNull to true. A new instance therefore has no null strings and is flagged as
 * unfilled.
 */
using System;

namespace EvreTix.Model
{
    public class M_AdminInfo
    {
        public M_AdminInfo()
        {
            // The ints stay at 0, the bools other than IsNull stay false, and the DateTime
            // properties stay at DateTime.MinValue until they are set.
            IsNull = true;
            AdminName = "";
            AdminPassword = "";
            AdminRole = "";
            RandNumber = "";
            ManageNode = "";
            UserName = "";
            LastLoginIP = "";
            Theme = "";
        }

        public bool IsNull { get; set; }
        public int AdminId { get; set; }
        public string AdminName { get; set; }
        /// <summary>密码的MD5</summary>
        public string AdminPassword { get; set; }
        /// <summary>管理员的角色ID，逗号分隔；"1" 为系统管理员角色</summary>
        public string AdminRole { get; set; }
        /// <summary>同 AdminRole</summary>
        public string RoleList { get { return AdminRole; } set { AdminRole = value; } }
        /// <summary>1超级管理员，2站点管理员，3普通管理员</summary>
        public int AdminType { get; set; }
        public bool IsLock { get; set; }
        public bool EnableMultiLogin { get; set; }
        /// <summary>最近一次登录的随机码，不允许多人登录时只认它</summary>
        public string RandNumber { get; set; }
        /// <summary>站点管理员所管理的节点ID，逗号分隔</summary>
        public string ManageNode { get; set; }
        public int NodeRole { get; set; }
        /// <summary>前台用户名</summary>
        public string UserName { get; set; }
        /// <summary>发布内容的默认状态</summary>
        public int DefaultStart { get; set; }
        public bool EnableModifyPassword { get; set; }
        public string LastLoginIP { get; set; }
        public DateTime LastLoginTime { get; set; }
        public DateTime LastLogoutTime { get; set; }
        public DateTime LastModifyPasswordTime { get; set; }
        public int LoginTimes { get; set; }
        public string Theme { get; set; }
        public int AddUserID { get; set; }
    }
}

using System;

namespace EvreTix.Model
{
    public class M_AdminInfo
    {
        public M_AdminInfo()
        {
            IsNull = true;
            AdminName = "";
            AdminPassword = "";
            AdminRole = "";
            RandNumber = "";
        }

        public bool IsNull { get; set; }
        public int AdminId { get; set; }
        public string AdminName { get; set; }
        /// <summary>密码的MD5</summary>
        public string AdminPassword { get; set; }
        /// <summary>普通管理员的权限代码，逗号分隔</summary>
        public string AdminRole { get; set; }
        /// <summary>1超级管理员，2站点管理员，3普通管理员</summary>
        public int AdminType { get; set; }
        public bool IsLock { get; set; }
        public bool EnableMultiLogin { get; set; }
        /// <summary>最近一次登录的随机码，不允许多人登录时只认它</summary>
        public string RandNumber { get; set; }
    }
}

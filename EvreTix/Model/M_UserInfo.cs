/*
 * Holds a member's account record: login name, password hash, security question, group, login
 * history, status and balances. Strings start empty and IsNull true; SqlHelper.ToModel fills each
 * property whose name matches a column, ignoring case, and then clears IsNull. A DateTime with no
 * matching column, or with a NULL value, stays DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    public class M_UserInfo
    {
        public M_UserInfo()
        {
            IsNull = true;
            UserName = "";
            UserPwd = "";
            Email = "";
            Question = "";
            Answer = "";
            CheckNum = "";
            LastLoginIP = "";
        }

        /// <summary>
        /// Runs the default constructor first, so the strings are already empty; new
        /// M_UserInfo(false) gives an empty record whose IsNull is false.
        /// </summary>
        public M_UserInfo(bool isNull) : this()
        {
            IsNull = isNull;
        }

        public bool IsNull { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        /// <summary>密码的MD5</summary>
        public string UserPwd { get; set; }
        public string Email { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
        public int GroupID { get; set; }
        public string CheckNum { get; set; }
        public string LastLoginIP { get; set; }
        public DateTime LastLockTime { get; set; }
        public DateTime LastLoginTimes { get; set; }
        public DateTime LastPwdChangeTime { get; set; }
        public int LoginTimes { get; set; }
        public DateTime RegTime { get; set; }
        /// <summary>0正常，1锁定，2未通过邮件验证，4未通过管理员认证</summary>
        public int Status { get; set; }
        /// <summary>金币（WAP付费阅读时扣除）</summary>
        public int UserPoint { get; set; }
        /// <summary>积分</summary>
        public int UserExp { get; set; }
        /// <summary>帐户有效期（3D展会的用户编辑页设置；ZL_User 不存此项）</summary>
        public DateTime DeadLine { get; set; }
    }
}

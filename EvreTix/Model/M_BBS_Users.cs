/*
 * Forum user record with profile, contact and activity fields. The constructor sets every string
 * property to an empty string and IsNull to true. The ints stay at 0 and the DateTime properties
 * stay at DateTime.MinValue.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>论坛用户（ZL_BBS_Users）</summary>
    public class M_BBS_Users
    {
        public M_BBS_Users()
        {
            IsNull = true;
            // Chained assignment evaluates right to left, so every property in the chain gets the
            // same empty string. A string property added to the class must be listed here to start
            // empty rather than null.
            UserName = UserTitle = UserMate = UserFaceUrl = UserRegisterIP = UserActivityIP = RealName = Address = "";
            Occupation = Interests = UserEmail = WebAddress = WebLog = WebGallery = QQ = ICQ = AIM = MSN = "";
            Yahoo = Skype = UserSign = UserBio = UserNote = "";
        }

        public bool IsNull { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public int UserRoleID { get; set; }
        /// <summary>0正常，1锁定</summary>
        public int UserAccountStatus { get; set; }
        public string UserTitle { get; set; }
        public int Reputation { get; set; }
        public int UserActivityDay { get; set; }
        public int UserMoney { get; set; }
        public string UserMate { get; set; }
        public int Experience { get; set; }
        public string UserFaceUrl { get; set; }
        /// <summary>
        /// UserRegisterTime, UserActivityTime and Birthday stay at DateTime.MinValue until set, so
        /// a default value is not a real date.
        /// </summary>
        public DateTime UserRegisterTime { get; set; }
        public string UserRegisterIP { get; set; }
        public DateTime UserActivityTime { get; set; }
        public string UserActivityIP { get; set; }
        public string RealName { get; set; }
        /// <summary>0保密，1男，2女</summary>
        public int UserSex { get; set; }
        public DateTime Birthday { get; set; }
        public string Address { get; set; }
        public string Occupation { get; set; }
        public string Interests { get; set; }
        public string UserEmail { get; set; }
        public string WebAddress { get; set; }
        public string WebLog { get; set; }
        public string WebGallery { get; set; }
        public string QQ { get; set; }
        public string ICQ { get; set; }
        public string AIM { get; set; }
        public string MSN { get; set; }
        public string Yahoo { get; set; }
        public string Skype { get; set; }
        public string UserSign { get; set; }
        public string UserBio { get; set; }
        public string UserNote { get; set; }
    }
}

/*
 * Reads, updates and deletes rows of the forum user table ZL_BBS_Users through SqlHelper. Each
 * method runs one parameterised statement keyed by UserID. Select_All returns the whole table
 * ordered by UserID, and GetSelect maps one row into an M_BBS_Users. The update and delete calls
 * report their outcome as a bool. No state is kept between calls, so they can be made in any
 * order.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>论坛用户（ZL_BBS_Users）</summary>
    public class B_BBS_Users
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_BBS_Users ORDER BY UserID");
        }

        /// <summary>
        /// Looks up the row whose UserID equals userID and maps it through ExecuteModel into the
        /// model type.
        /// </summary>
        public M_BBS_Users GetSelect(int userID)
        {
            return SqlHelper.ExecuteModel<M_BBS_Users>("SELECT * FROM ZL_BBS_Users WHERE UserID=@UserID", SqlHelper.Param("@UserID", userID));
        }

        /// <summary>修改资料；用户名不在编辑页上，保持不变</summary>
        public bool GetUpdate(M_BBS_Users m)
        {
            // Every listed profile column is overwritten from m, so m must carry the values to
            // keep, not only the edited ones; a field left unset in m replaces the stored value.
            // The result is true when ExecuteSql returns a number above zero, so a UserID that
            // matches no row gives false.
            return SqlHelper.ExecuteSql("UPDATE ZL_BBS_Users SET UserRoleID=@UserRoleID, UserAccountStatus=@UserAccountStatus, UserTitle=@UserTitle, Reputation=@Reputation,"
                + " UserActivityDay=@UserActivityDay, UserMoney=@UserMoney, UserMate=@UserMate, Experience=@Experience, UserFaceUrl=@UserFaceUrl,"
                + " UserRegisterTime=@UserRegisterTime, UserRegisterIP=@UserRegisterIP, UserActivityTime=@UserActivityTime, UserActivityIP=@UserActivityIP,"
                + " RealName=@RealName, UserSex=@UserSex, Birthday=@Birthday, Address=@Address, Occupation=@Occupation, Interests=@Interests,"
                + " UserEmail=@UserEmail, WebAddress=@WebAddress, WebLog=@WebLog, WebGallery=@WebGallery, QQ=@QQ, ICQ=@ICQ, AIM=@AIM, MSN=@MSN,"
                + " Yahoo=@Yahoo, Skype=@Skype, UserSign=@UserSign, UserBio=@UserBio, UserNote=@UserNote WHERE UserID=@UserID",
                SqlHelper.Param("@UserRoleID", m.UserRoleID), SqlHelper.Param("@UserAccountStatus", m.UserAccountStatus), SqlHelper.Param("@UserTitle", m.UserTitle),
                SqlHelper.Param("@Reputation", m.Reputation), SqlHelper.Param("@UserActivityDay", m.UserActivityDay), SqlHelper.Param("@UserMoney", m.UserMoney),
                SqlHelper.Param("@UserMate", m.UserMate), SqlHelper.Param("@Experience", m.Experience), SqlHelper.Param("@UserFaceUrl", m.UserFaceUrl),
                SqlHelper.Param("@UserRegisterTime", m.UserRegisterTime), SqlHelper.Param("@UserRegisterIP", m.UserRegisterIP),
                SqlHelper.Param("@UserActivityTime", m.UserActivityTime), SqlHelper.Param("@UserActivityIP", m.UserActivityIP), SqlHelper.Param("@RealName", m.RealName),
                SqlHelper.Param("@UserSex", m.UserSex), SqlHelper.Param("@Birthday", m.Birthday), SqlHelper.Param("@Address", m.Address),
                SqlHelper.Param("@Occupation", m.Occupation), SqlHelper.Param("@Interests", m.Interests), SqlHelper.Param("@UserEmail", m.UserEmail),
                SqlHelper.Param("@WebAddress", m.WebAddress), SqlHelper.Param("@WebLog", m.WebLog), SqlHelper.Param("@WebGallery", m.WebGallery),
                SqlHelper.Param("@QQ", m.QQ), SqlHelper.Param("@ICQ", m.ICQ), SqlHelper.Param("@AIM", m.AIM), SqlHelper.Param("@MSN", m.MSN),
                SqlHelper.Param("@Yahoo", m.Yahoo), SqlHelper.Param("@Skype", m.Skype), SqlHelper.Param("@UserSign", m.UserSign),
                SqlHelper.Param("@UserBio", m.UserBio), SqlHelper.Param("@UserNote", m.UserNote), SqlHelper.Param("@UserID", m.UserID)) > 0;
        }

        /// <summary>删除一个论坛用户</summary>
        public bool DeleteByGroupID(int userID)
        {
            // Deletes by UserID; true when ExecuteSql returns a number above zero, so a missing
            // user gives false.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_BBS_Users WHERE UserID=@UserID", SqlHelper.Param("@UserID", userID)) > 0;
        }
    }
}

/*
 * Handles member accounts in ZL_User and ZL_UserBase through SqlHelper, and keeps the login state
 * in one HTTP cookie. A login starts with AuthenticateUser, which hashes a plain password with
 * MD5, or with WapLogUser, which takes a hash the caller already has. SetLoginState then updates
 * the login counters and writes the cookie with the user ID and the stored password hash. Later
 * requests call GetLogin, CheckLogin or CheckIsLogin, which reload the row by ID and accept the
 * cookie only while its hash still equals the row's. ClearCookie ends the state, and the remaining
 * methods are lookups and writes by ID, name or e-mail.
 */
using System;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 会员：注册、资料与登录状态（Cookie "UserState"）。
    /// </summary>
    public class B_User
    {
        /// <summary>
        /// SetLoginState, ClearCookie and GetLogin must all use this same name, so that logout and
        /// lookup reach the cookie that login wrote.
        /// </summary>
        private const string CookieName = "UserState";

        public M_UserInfo AuthenticateUser(string userName, string password)
        {
            // The password is hashed before the query because UserPwd holds the MD5 form;
            // WapLogUser runs the same query with an already hashed value.
            return SqlHelper.ExecuteModel<M_UserInfo>("SELECT * FROM ZL_User WHERE UserName=@UserName AND UserPwd=@UserPwd",
                SqlHelper.Param("@UserName", userName), SqlHelper.Param("@UserPwd", StringHelper.MD5(password)));
        }

        /// <summary>WAP登录：会员名与密码的MD5都对时为该会员，否则为空实例</summary>
        public M_UserInfo WapLogUser(string userName, string md5Password)
        {
            return SqlHelper.ExecuteModel<M_UserInfo>("SELECT * FROM ZL_User WHERE UserName=@UserName AND UserPwd=@UserPwd",
                SqlHelper.Param("@UserName", userName), SqlHelper.Param("@UserPwd", md5Password));
        }

        /// <summary>记下本次登录并写入登录Cookie；cookieStatus 为 Day、Month、Year 时保存相应时长，否则随浏览器关闭失效</summary>
        public void SetLoginState(M_UserInfo userInfo, string cookieStatus)
        {
            HttpContext context = HttpContext.Current;
            // One statement adds 1 to the login count and records the client address; NOW() uses
            // the database server's clock, not the web server's.
            SqlHelper.ExecuteSql("UPDATE ZL_User SET LoginTimes=LoginTimes+1, LastLoginIP=@IP, LastLoginTimes=NOW() WHERE UserID=@UserID",
                SqlHelper.Param("@IP", context.Request.UserHostAddress), SqlHelper.Param("@UserID", userInfo.UserID));
            HttpCookie cookie = new HttpCookie(CookieName);
            cookie.HttpOnly = true;
            cookie["UserID"] = userInfo.UserID.ToString();
            // The name is URL-encoded so that characters such as ';' or '=' cannot break the
            // cookie's key=value layout, and readers must decode it.
            cookie["UserName"] = HttpUtility.UrlEncode(userInfo.UserName);
            // This holds the stored hash, not the plain password. GetLogin compares it with the
            // current row, so a later password change makes older cookies fail.
            cookie["Password"] = userInfo.UserPwd;
            // Any other value, for example null or "Week", leaves Expires unset, which gives a
            // cookie that lasts only until the browser closes.
            switch (cookieStatus)
            {
                case "Day": cookie.Expires = DateTime.Now.AddDays(1); break;
                case "Month": cookie.Expires = DateTime.Now.AddMonths(1); break;
                case "Year": cookie.Expires = DateTime.Now.AddYears(1); break;
            }
            context.Response.Cookies.Add(cookie);
        }

        public void ClearCookie()
        {
            // A new, empty cookie with a past expiry replaces the stored one, so the browser drops
            // it; no database row changes on logout.
            HttpCookie cookie = new HttpCookie(CookieName);
            cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>当前登录的会员；未登录或密码已改时为空实例</summary>
        public M_UserInfo GetLogin()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[CookieName];
            // A missing cookie and a missing UserID key both mean "not logged in". An empty model
            // stands for that case, so callers test IsNull rather than null.
            if (cookie == null || cookie["UserID"] == null)
                return new M_UserInfo();
            M_UserInfo userInfo = GetUserByUserID(DataConverter.CLng(cookie["UserID"]));
            // The row is reloaded on every call, so a deleted member or a changed UserPwd ends the
            // login at once.
            if (userInfo.IsNull || userInfo.UserPwd != cookie["Password"])
                return new M_UserInfo();
            return userInfo;
        }

        public bool CheckLogin()
        {
            return !GetLogin().IsNull;
        }

        /// <summary>未登录时转到会员登录页，登录后回到本页</summary>
        public void CheckIsLogin()
        {
            // ReturnUrl carries the encoded raw URL, with path and query, so the login page can
            // send the member back. Redirect with one argument ends the current response.
            if (!CheckLogin())
                HttpContext.Current.Response.Redirect("/User/Login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(HttpContext.Current.Request.RawUrl));
        }

        public M_UserInfo GetUserByUserID(int userID)
        {
            return SqlHelper.ExecuteModel<M_UserInfo>("SELECT * FROM ZL_User WHERE UserID=@UserID", SqlHelper.Param("@UserID", userID));
        }

        public M_UserInfo SeachByID(int userID)
        {
            return GetUserByUserID(userID);
        }

        public M_Uinfo GetUserBaseByuserid(int userID)
        {
            return SqlHelper.ExecuteModel<M_Uinfo>("SELECT * FROM ZL_UserBase WHERE UserId=@UserId", SqlHelper.Param("@UserId", userID));
        }

        public bool UpdateBase(M_Uinfo info)
        {
            // Only the four listed columns change. The result is true when the statement reports
            // at least one affected row.
            return SqlHelper.ExecuteSql("UPDATE ZL_UserBase SET Address=@Address, Fax=@Fax, Mobile=@Mobile, UserSex=@UserSex WHERE UserId=@UserId",
                SqlHelper.Param("@Address", info.Address), SqlHelper.Param("@Fax", info.Fax), SqlHelper.Param("@Mobile", info.Mobile),
                SqlHelper.Param("@UserSex", info.UserSex), SqlHelper.Param("@UserId", info.UserId)) > 0;
        }

        public M_UserInfo GetUserByName(string userName)
        {
            return SqlHelper.ExecuteModel<M_UserInfo>("SELECT * FROM ZL_User WHERE UserName=@UserName", SqlHelper.Param("@UserName", userName));
        }

        public bool IsExit(string userName)
        {
            return !GetUserByName(userName).IsNull;
        }

        public bool IsExistMail(string email)
        {
            return Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_User WHERE Email=@Email", SqlHelper.Param("@Email", email))) > 0;
        }

        /// <summary>新增会员，返回新会员ID</summary>
        public int Add(M_UserInfo userInfo)
        {
            // The shared parameter set also carries @UserID, @UserPoint and @UserExp, which this
            // statement does not name, so those values are not written on insert.
            return SqlHelper.Insert("INSERT INTO ZL_User (UserName, UserPwd, Email, Question, Answer, GroupID, CheckNum, LastLoginIP, LastLockTime, LastLoginTimes, LastPwdChangeTime, LoginTimes, RegTime, Status)"
                + " VALUES (@UserName, @UserPwd, @Email, @Question, @Answer, @GroupID, @CheckNum, @LastLoginIP, @LastLockTime, @LastLoginTimes, @LastPwdChangeTime, @LoginTimes, @RegTime, @Status)",
                Parameters(userInfo));
        }

        public bool UpDateUser(M_UserInfo userInfo)
        {
            // Every listed column is overwritten. Pass a model loaded from the row (for example by
            // GetUserByUserID) and then changed; a fresh model would reset points, counters and
            // dates to its defaults.
            return SqlHelper.ExecuteSql("UPDATE ZL_User SET UserName=@UserName, UserPwd=@UserPwd, Email=@Email, Question=@Question, Answer=@Answer, GroupID=@GroupID, CheckNum=@CheckNum,"
                + " LastLoginIP=@LastLoginIP, LastLockTime=@LastLockTime, LastLoginTimes=@LastLoginTimes, LastPwdChangeTime=@LastPwdChangeTime, LoginTimes=@LoginTimes, RegTime=@RegTime, Status=@Status,"
                + " UserPoint=@UserPoint, UserExp=@UserExp WHERE UserID=@UserID", Parameters(userInfo)) > 0;
        }

        /// <summary>删除会员；userNames 为已加引号、逗号分隔的会员名列表</summary>
        public void DelUserByName(string userNames)
        {
            // The list goes into the statement text as given and must already be valid SQL, for
            // example 'ann','bob'. An empty string makes the statement invalid.
            SqlHelper.ExecuteSql("DELETE FROM ZL_User WHERE UserName IN (" + userNames + ")");
        }

        /// <summary>
        /// Add and UpDateUser share this one parameter set, so its names must match the
        /// placeholders in both statements.
        /// </summary>
        private static MySql.Data.MySqlClient.MySqlParameter[] Parameters(M_UserInfo userInfo)
        {
            return new[] {
                SqlHelper.Param("@UserID", userInfo.UserID), SqlHelper.Param("@UserName", userInfo.UserName), SqlHelper.Param("@UserPwd", userInfo.UserPwd),
                SqlHelper.Param("@Email", userInfo.Email), SqlHelper.Param("@Question", userInfo.Question), SqlHelper.Param("@Answer", userInfo.Answer),
                SqlHelper.Param("@GroupID", userInfo.GroupID), SqlHelper.Param("@CheckNum", userInfo.CheckNum), SqlHelper.Param("@LastLoginIP", userInfo.LastLoginIP),
                SqlHelper.Param("@LastLockTime", userInfo.LastLockTime), SqlHelper.Param("@LastLoginTimes", userInfo.LastLoginTimes),
                SqlHelper.Param("@LastPwdChangeTime", userInfo.LastPwdChangeTime), SqlHelper.Param("@LoginTimes", userInfo.LoginTimes),
                SqlHelper.Param("@RegTime", userInfo.RegTime), SqlHelper.Param("@Status", userInfo.Status),
                SqlHelper.Param("@UserPoint", userInfo.UserPoint), SqlHelper.Param("@UserExp", userInfo.UserExp) };
        }
    }
}

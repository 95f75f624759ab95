/*
 * Handles back-office admin login against ZL_Manager. AuthenticateAdmin matches the name and the
 * MD5 of the typed password. SetLoginState stores a fresh random number and writes the ManageState
 * cookie with the name, the stored password value and that number. On later requests
 * GetCookieAdmin rebuilds the admin from the cookie by re-reading the row, and rejects missing or
 * locked accounts and a changed password. GetAdminLogin redirects to the login page when that
 * check fails, and the single-login and permission checks build on it. The remaining methods read
 * and write ZL_Manager rows.
 */
using System;
using System.Data;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>
    /// 后台管理员：登录验证与登录状态（Cookie "ManageState"）。
    /// </summary>
    public class B_Admin
    {
        private const string CookieName = "ManageState";
        private const string LoginPage = "/ManageSite/Login.aspx";

        public static M_AdminInfo AuthenticateAdmin(string adminName, string password)
        {
            // A match needs the column to hold StringHelper.MD5 of the typed password; plain text
            // in the column never matches.
            return SqlHelper.ExecuteModel<M_AdminInfo>("SELECT * FROM ZL_Manager WHERE AdminName=@AdminName AND AdminPassword=@AdminPassword",
                SqlHelper.Param("@AdminName", adminName), SqlHelper.Param("@AdminPassword", StringHelper.MD5(password)));
        }

        /// <summary>记下本次登录并写入登录Cookie</summary>
        public static void SetLoginState(M_AdminInfo adminInfo)
        {
            // The same random value is written to the row and to the cookie. CheckMulitLogin later
            // compares the two, so a newer login elsewhere overwrites the row and makes this
            // cookie stale.
            adminInfo.RandNumber = DataSecurity.RandomNum(10);
            HttpContext context = HttpContext.Current;
            SqlHelper.ExecuteSql("UPDATE ZL_Manager SET LoginTimes=LoginTimes+1, LastLoginIP=@IP, LastLoginTime=NOW(), RandNumber=@RandNumber WHERE AdminID=@AdminID",
                SqlHelper.Param("@IP", context.Request.UserHostAddress), SqlHelper.Param("@RandNumber", adminInfo.RandNumber), SqlHelper.Param("@AdminID", adminInfo.AdminId));
            HttpCookie cookie = new HttpCookie(CookieName);
            // HttpOnly keeps the cookie out of reach of client-side script.
            cookie.HttpOnly = true;
            // The name is URL-encoded here and decoded in GetCookieAdmin, so names with special
            // characters survive the round trip.
            cookie["AdminName"] = HttpUtility.UrlEncode(adminInfo.AdminName);
            // The stored password value is compared with the row on every request, so changing the
            // password logs out existing cookies.
            cookie["Password"] = adminInfo.AdminPassword;
            cookie["RandNumber"] = adminInfo.RandNumber;
            context.Response.Cookies.Add(cookie);
        }

        public static void ClearCookie()
        {
            HttpCookie cookie = new HttpCookie(CookieName);
            // Sending the cookie with an expiry date in the past makes the browser drop it.
            cookie.Expires = DateTime.Now.AddDays(-1);
            HttpContext.Current.Response.Cookies.Add(cookie);
        }

        /// <summary>Cookie所记的管理员；未登录或密码已改时为空实例</summary>
        private static M_AdminInfo GetCookieAdmin()
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[CookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie["AdminName"]))
                return new M_AdminInfo();
            M_AdminInfo adminInfo = SqlHelper.ExecuteModel<M_AdminInfo>("SELECT * FROM ZL_Manager WHERE AdminName=@AdminName",
                SqlHelper.Param("@AdminName", HttpUtility.UrlDecode(cookie["AdminName"])));
            // A missing row, a locked account, or a cookie password that differs from the current
            // column value each yield an empty instance rather than null.
            if (adminInfo.IsNull || adminInfo.IsLock || adminInfo.AdminPassword != cookie["Password"])
                return new M_AdminInfo();
            return adminInfo;
        }

        /// <summary>当前登录的管理员；未登录时转到登录页</summary>
        public M_AdminInfo GetAdminLogin()
        {
            M_AdminInfo adminInfo = GetCookieAdmin();
            // Redirect with only a URL ends the response, so in a normal request the empty
            // instance is not used after this point.
            if (adminInfo.IsNull)
                HttpContext.Current.Response.Redirect(LoginPage);
            return adminInfo;
        }

        /// <summary>
        /// Called only for the redirect side effect of GetAdminLogin; the admin it returns is
        /// discarded.
        /// </summary>
        public void CheckIsLogin()
        {
            GetAdminLogin();
        }

        /// <summary>不允许多人登录的帐号只认最近一次登录</summary>
        public void CheckMulitLogin()
        {
            M_AdminInfo adminInfo = GetAdminLogin();
            // The cookie is present at this point, because GetAdminLogin redirects when it is
            // missing. Example: a login elsewhere stores a new RandNumber in the row, this cookie
            // still carries the old one, and when EnableMultiLogin is false the cookie is cleared
            // and an error is shown.
            if (!adminInfo.EnableMultiLogin && adminInfo.RandNumber != HttpContext.Current.Request.Cookies[CookieName]["RandNumber"])
            {
                ClearCookie();
                function.WriteErrMsg("<li>你的帐号已在别处登录，请重新登录</li>", LoginPage);
            }
        }

        /// <summary>超级管理员有全部权限，其余看所属角色的操作权限</summary>
        public bool ChkPermissions(string code)
        {
            M_AdminInfo adminInfo = GetAdminLogin();
            // AdminType 1 skips the query. Otherwise RoleList is read as a comma-separated ID list
            // by FIND_IN_SET; with RoleList "2,5", any permission row for role 2 or 5 that has
            // this code grants access.
            return adminInfo.AdminType == 1 || DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_RolePermissions WHERE OperateCode=@Code AND FIND_IN_SET(RoleID, @Roles)",
                SqlHelper.Param("@Code", code), SqlHelper.Param("@Roles", adminInfo.RoleList))) > 0;
        }

        /// <summary>全部管理员（AdminID、AdminName、AdminType）</summary>
        public DataTable GetAdminList()
        {
            return SqlHelper.ExecuteTable("SELECT AdminID, AdminName, AdminType FROM ZL_Manager ORDER BY AdminID");
        }

        /// <summary>按给定的字段、条件与排序查询管理员</summary>
        public static DataTable GetAdminSelect(string fields, string where, string order)
        {
            return SqlHelper.Select("ZL_Manager", fields, where, order);
        }

        public static M_AdminInfo GetAdminByAdminId(int adminId)
        {
            return SqlHelper.ExecuteModel<M_AdminInfo>("SELECT * FROM ZL_Manager WHERE AdminID=@AdminID", SqlHelper.Param("@AdminID", adminId));
        }

        public static bool IsExist(string adminName)
        {
            // True when one or more rows already carry this exact name.
            return DataConverter.CLng(SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM ZL_Manager WHERE AdminName=@AdminName", SqlHelper.Param("@AdminName", adminName))) > 0;
        }

        public static bool Add(M_AdminInfo info)
        {
            return SqlHelper.ExecuteSql("INSERT INTO ZL_Manager (AdminName, AdminPassword, AdminRole, AdminType, ManageNode, UserName, DefaultStart, EnableMultiLogin, EnableModifyPassword, IsLock, Theme, AddUserID, LastLoginIP, LastLoginTime, LastLogoutTime, LastModifyPwdTime, LoginTimes, RandNumber)"
                + " VALUES (@AdminName, @AdminPassword, @AdminRole, @AdminType, @ManageNode, @UserName, @DefaultStart, @EnableMultiLogin, @EnableModifyPassword, @IsLock, @Theme, @AddUserID, @LastLoginIP, @LastLoginTime, @LastLogoutTime, @LastModifyPwdTime, @LoginTimes, @RandNumber)",
                Params(info)) > 0;
        }

        /// <summary>保存管理员的帐号、角色、节点与设置（登录记录不在此改）</summary>
        public static bool Update(M_AdminInfo info)
        {
            // Login history columns (LoginTimes, LastLoginIP, LastLoginTime and the rest) are not
            // touched. AdminPassword is written exactly as passed, while AuthenticateAdmin
            // compares against the MD5 of the typed password.
            return SqlHelper.ExecuteSql("UPDATE ZL_Manager SET AdminName=@AdminName, AdminPassword=@AdminPassword, AdminRole=@AdminRole, AdminType=@AdminType, ManageNode=@ManageNode, UserName=@UserName,"
                + " DefaultStart=@DefaultStart, EnableMultiLogin=@EnableMultiLogin, EnableModifyPassword=@EnableModifyPassword, IsLock=@IsLock, Theme=@Theme WHERE AdminID=@AdminID",
                Params(info)) > 0;
        }

        private static MySqlParameter[] Params(M_AdminInfo info)
        {
            return new[]
            {
                SqlHelper.Param("@AdminID", info.AdminId), SqlHelper.Param("@AdminName", info.AdminName), SqlHelper.Param("@AdminPassword", info.AdminPassword),
                SqlHelper.Param("@AdminRole", info.RoleList), SqlHelper.Param("@AdminType", info.AdminType), SqlHelper.Param("@ManageNode", info.ManageNode),
                SqlHelper.Param("@UserName", info.UserName), SqlHelper.Param("@DefaultStart", info.DefaultStart), SqlHelper.Param("@EnableMultiLogin", info.EnableMultiLogin),
                SqlHelper.Param("@EnableModifyPassword", info.EnableModifyPassword), SqlHelper.Param("@IsLock", info.IsLock), SqlHelper.Param("@Theme", info.Theme),
                SqlHelper.Param("@AddUserID", info.AddUserID), SqlHelper.Param("@LastLoginIP", info.LastLoginIP), SqlHelper.Param("@LastLoginTime", info.LastLoginTime),
                SqlHelper.Param("@LastLogoutTime", info.LastLogoutTime), SqlHelper.Param("@LastModifyPwdTime", info.LastModifyPasswordTime),
                SqlHelper.Param("@LoginTimes", info.LoginTimes), SqlHelper.Param("@RandNumber", info.RandNumber)
            };
        }
    }
}

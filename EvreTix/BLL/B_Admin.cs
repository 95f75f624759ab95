using System;
using System.Web;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;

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
            return SqlHelper.ExecuteModel<M_AdminInfo>("SELECT * FROM ZL_Manager WHERE AdminName=@AdminName AND AdminPassword=@AdminPassword",
                SqlHelper.Param("@AdminName", adminName), SqlHelper.Param("@AdminPassword", StringHelper.MD5(password)));
        }

        /// <summary>记下本次登录并写入登录Cookie</summary>
        public static void SetLoginState(M_AdminInfo adminInfo)
        {
            adminInfo.RandNumber = DataSecurity.RandomNum(10);
            HttpContext context = HttpContext.Current;
            SqlHelper.ExecuteSql("UPDATE ZL_Manager SET LoginTimes=LoginTimes+1, LastLoginIP=@IP, LastLoginTime=NOW(), RandNumber=@RandNumber WHERE AdminID=@AdminID",
                SqlHelper.Param("@IP", context.Request.UserHostAddress), SqlHelper.Param("@RandNumber", adminInfo.RandNumber), SqlHelper.Param("@AdminID", adminInfo.AdminId));
            HttpCookie cookie = new HttpCookie(CookieName);
            cookie.HttpOnly = true;
            cookie["AdminName"] = HttpUtility.UrlEncode(adminInfo.AdminName);
            cookie["Password"] = adminInfo.AdminPassword;
            cookie["RandNumber"] = adminInfo.RandNumber;
            context.Response.Cookies.Add(cookie);
        }

        public static void ClearCookie()
        {
            HttpCookie cookie = new HttpCookie(CookieName);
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
            if (adminInfo.IsNull || adminInfo.IsLock || adminInfo.AdminPassword != cookie["Password"])
                return new M_AdminInfo();
            return adminInfo;
        }

        /// <summary>当前登录的管理员；未登录时转到登录页</summary>
        public M_AdminInfo GetAdminLogin()
        {
            M_AdminInfo adminInfo = GetCookieAdmin();
            if (adminInfo.IsNull)
                HttpContext.Current.Response.Redirect(LoginPage);
            return adminInfo;
        }

        public void CheckIsLogin()
        {
            GetAdminLogin();
        }

        /// <summary>不允许多人登录的帐号只认最近一次登录</summary>
        public void CheckMulitLogin()
        {
            M_AdminInfo adminInfo = GetAdminLogin();
            if (!adminInfo.EnableMultiLogin && adminInfo.RandNumber != HttpContext.Current.Request.Cookies[CookieName]["RandNumber"])
            {
                ClearCookie();
                function.WriteErrMsg("<li>你的帐号已在别处登录，请重新登录</li>", LoginPage);
            }
        }

        /// <summary>超级管理员有全部权限，其余看权限代码表</summary>
        public bool ChkPermissions(string code)
        {
            M_AdminInfo adminInfo = GetAdminLogin();
            return adminInfo.AdminType == 1 || Array.IndexOf(adminInfo.AdminRole.Split(','), code) >= 0;
        }
    }
}

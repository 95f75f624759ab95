/*
 * Handles the login button: checks the trimmed name and password through B_User, and rejects
 * failed logins and, when the site requires admin checks, any account whose Status is not 0. It
 * then records the login and goes to ReturnUrl or shows a success message.
 */
using System;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

namespace EvreTix.WebSite.User
{
    /// <summary>
    /// 会员登录：登录后回到 ReturnUrl。
    /// </summary>
    public partial class Login : System.Web.UI.Page
    {
        private B_User buser = new B_User();

        protected void BtnLogin_Click(object sender, EventArgs e)
        {
            M_UserInfo userInfo = buser.AuthenticateUser(TxtUserName.Text.Trim(), TxtPassword.Text.Trim());
            if (userInfo.IsNull)
            {
                function.WriteErrMsg("<li>用户名或密码错误！</li>", "/User/Login.aspx");
            }
            if (SiteConfig.UserConfig.AdminCheckReg && userInfo.Status != 0)
            {
                function.WriteErrMsg("<li>你的帐户未通过验证，请与超级管理员联系</li>", "/User/Login.aspx");
            }
            buser.SetLoginState(userInfo, "Day");
            if (!string.IsNullOrEmpty(Request.QueryString["ReturnUrl"]))
            {
                // Response.Redirect ends the response, so the success message below is written
                // only when no ReturnUrl is given.
                Response.Redirect(Request.QueryString["ReturnUrl"]);
            }
            function.WriteSuccessMsg("<li>" + userInfo.UserName + "，登录成功</li>", "/User/Login.aspx");
        }
    }
}

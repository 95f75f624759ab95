/*
 * Handles the admin login form. On an image-button click it checks the captcha code kept in
 * session, then authenticates the trimmed user name and password. It rejects unknown or locked
 * accounts through WriteErrMsg. Otherwise it records the login state and redirects to the admin
 * home page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.Common;

public partial class ManageSite_Login :System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void IbtnEnter_Click(object sender, ImageClickEventArgs e)
    {
        DataSecurity.StartProcessRequest();
        if (HttpContext.Current.Session["ValidateCode"] == null)
        {
            function.WriteErrMsg("<li>验证码无效，请刷新验证码重新登录</li>", "/ManageSite/Login.aspx");
        }
        string SessionCode = HttpContext.Current.Session["ValidateCode"].ToString();
        // The code is removed from session before the comparison, so each captcha value can be
        // tried only once; a retry finds no code and needs a fresh image.
        HttpContext.Current.Session.Remove("ValidateCode");
        if (string.IsNullOrEmpty(SessionCode))
        {
            function.WriteErrMsg("<li>验证码无效，请刷新验证码重新登录</li>", "/ManageSite/Login.aspx");
        }
        // The third argument makes the compare ignore case, so typing "ab3" for a stored "AB3"
        // passes.
        if (string.Compare(TxtValidateCode.Text.Trim(), SessionCode, true) != 0)
        {
            function.WriteErrMsg("<li>验证码不正确</li>", "/ManageSite/Login.aspx");
        }
        string userName = TxtUserName.Text.Trim();
        // The password is trimmed too, so spaces at either end are dropped before authentication.
        string password = TxtPassword.Text.Trim();

        EvreTix.Model.M_AdminInfo adminLogin = EvreTix.BLL.B_Admin.AuthenticateAdmin(userName, password);
        // IsNull on the returned model is what marks a failed name or password lookup.
        if (adminLogin.IsNull)
        {
            function.WriteErrMsg("<li>用户名或密码错误！</li>", "/ManageSite/login.aspx");
            return;
        }
        if (adminLogin.IsLock)
        {
            function.WriteErrMsg("<li>你的帐户被锁定，请与超级管理员联系</li>", "/ManageSite/Login.aspx");
        }
        EvreTix.BLL.B_Admin.SetLoginState(adminLogin);
        Response.Redirect("/ManageSite/Default.aspx");
    }
    /// <summary>
    /// 获取当前站点的LOGO
    /// </summary>
    protected string GetLogo()
    {
        return EvreTix.Components.SiteConfig.SiteInfo.LogoUrl;
    }

}

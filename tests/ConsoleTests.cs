/*
 * Tests the admin console's sign-in flow over HTTP through Browser. They cover the login form,
 * successful and failed sign-ins, locked and single-login accounts, sign-out, and redirects for
 * visitors who are not signed in. Every sign-in goes through SignIn, which fetches the code image
 * before the form is posted, so the session already holds a code. Tests that need their own
 * account insert a ZL_Manager row under a Site.Unique name. Each test uses fresh Browser
 * instances, so no cookies carry over between tests.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace EvreTix.Tests
{
    public class ConsoleTests
    {
        /// <summary>
        /// The code image is requested first, and its media type must be PNG. Tests pass a null
        /// code when they expect the code check to pass, and a value such as 0000 when they expect
        /// the wrong-code message. The raw response is returned so callers can inspect the status
        /// and redirect.
        /// </summary>
        private static HttpResponseMessage SignIn(Browser browser, string name, string password, string code = null)
        {
            Assert.Equal("image/png", browser.Get("/ManageSite/ValidateCode.aspx").Content.Headers.ContentType.MediaType);
            return browser.SignInAdmin(name, password, code);
        }

        [Fact]
        public void LoginPageShowsTheCodeImage()
        {
            // The login page must show the code image and the code input, and its form must post
            // back to the login page itself.
            string page = new Browser().GetText("/ManageSite/Login.aspx");
            Assert.Contains("src=\"/ManageSite/ValidateCode.aspx\"", page);
            Assert.Contains("name=\"TxtValidateCode\"", page);
            Assert.Contains("action=\"/ManageSite/Login.aspx\"", page);
        }

        [Fact]
        public void SignInWithTheRightCodeReachesTheConsole()
        {
            Browser browser = new Browser();
            HttpResponseMessage response = SignIn(browser, "admin", "admin888");
            // A good sign-in answers with a 302 redirect, not a page. Later requests from the same
            // browser carry the session cookie that holds the sign-in.
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/ManageSite/Default.aspx", response.Headers.Location.OriginalString);
            Assert.Contains("<h2>易维门户</h2>", browser.GetText("/ManageSite/Default.aspx"));
            string main = browser.GetText("/ManageSite/Main.aspx");
            // Main.aspx greets the signed-in name, and the fixed string checked next must appear
            // in it verbatim.
            Assert.Contains("欢迎您，admin", main);
            Assert.Contains("KOW9k+WJjeeJiOacrOWPtzp2NC4x77yM5pWw5o2u5bqT5byV5pOO77yaTWljcm9zb2Z0IFNRTCBTZXJ2ZXIgMjAwMOWPiuabtOmrmOeJiOacrCk=", main);
        }

        /// <summary>
        /// A failed sign-in renders the form again with status 200. Each row pairs an input with
        /// the message it must produce. The last row puts a quote in the password, which must draw
        /// the illegal-characters message and not the wrong-password one.
        /// </summary>
        [Theory]
        [InlineData("admin", "wrong-password", null, "用户名或密码错误！")]
        [InlineData("nobody-here", "admin888", null, "用户名或密码错误！")]
        [InlineData("admin", "admin888", "0000", "验证码不正确")]
        [InlineData("admin", "x' or 1=1", null, "您提交的数据中含有非法字符")]
        public void FailedSignInShowsItsMessage(string name, string password, string code, string message)
        {
            Browser browser = new Browser();
            HttpResponseMessage response = SignIn(browser, name, password, code);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains(message, Browser.Text(response));
            // No ManageState cookie means no console session was started.
            Assert.Null(browser.CookieValue("ManageState"));
        }

        [Fact]
        public void LockedAccountIsRefused()
        {
            string name = Site.Unique("locked");
            // The password is stored as a MySQL MD5 hash with IsLock set to 1, so the right
            // password must still be refused with the locked-account message.
            Site.Scalar("INSERT INTO ZL_Manager (AdminName, AdminPassword, IsLock) VALUES (@n, MD5('pw123456'), 1)", "@n", name);
            Assert.Contains("你的帐户被锁定，请与超级管理员联系", Browser.Text(SignIn(new Browser(), name, "pw123456")));
        }

        [Fact]
        public void SignOutReturnsToTheLogin()
        {
            Browser browser = new Browser();
            SignIn(browser, "admin", "admin888");
            HttpResponseMessage response = browser.Get("/ManageSite/SignOut.aspx");
            // Location is compared as an exact string, so the lowercase login path from SignOut
            // differs from the capitalised one that Main.aspx now redirects to, which shows the
            // session was ended.
            Assert.Equal("/ManageSite/login.aspx", response.Headers.Location.OriginalString);
            Assert.Equal("/ManageSite/Login.aspx", browser.Get("/ManageSite/Main.aspx").Headers.Location.OriginalString);
        }

        [Theory]
        [InlineData("/ManageSite/Main.aspx")]
        [InlineData("/ManageSite/Default.aspx")]
        public void ConsolePageWithoutSignInGoesToTheLogin(string path)
        {
            // A new browser has no cookies, so both pages must redirect to the login page.
            HttpResponseMessage response = new Browser().Get(path);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/ManageSite/Login.aspx", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void SingleLoginAccountKeepsOnlyTheLatestSignIn()
        {
            string name = Site.Unique("single");
            // EnableMultiLogin 0 makes the account single-login.
            Site.Scalar("INSERT INTO ZL_Manager (AdminName, AdminPassword, AdminType, EnableMultiLogin) VALUES (@n, MD5('pw123456'), 1, 0)", "@n", name);
            Browser first = new Browser(), second = new Browser();
            SignIn(first, name, "pw123456");
            SignIn(second, name, "pw123456");
            Assert.Contains("<h2>易维门户</h2>", second.GetText("/ManageSite/Default.aspx"));
            // The second sign-in displaces the first session, so the first browser's next console
            // request shows the signed-in-elsewhere message instead of the console.
            Assert.Contains("你的帐号已在别处登录，请重新登录", first.GetText("/ManageSite/Default.aspx"));
        }

        [Fact]
        public void TestPageIsServed()
        {
            // Only the status is checked; the content is not.
            Assert.Equal(HttpStatusCode.OK, new Browser().Get("/ManageSite/test.aspx").StatusCode);
        }
    }
}

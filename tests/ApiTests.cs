/*
 * Exercises the XML passport API end to end. Each call posts a root element with appid, action,
 * syskey and username to /API/api.aspx, decodes the reply as gb2312, and returns its status and
 * message. Effects are then checked in the database through Site.Scalar or in the UserState
 * cookie. A valid syskey is the lowercase MD5 of the user name followed by the SysKey from
 * API/pdo.config. Site.Unique names keep tests apart, and the sign-in page and Trials.aspx are
 * covered the same way.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The passport API as a partner site calls it, the user sign-in page, and API_Trials.</summary>
    public class ApiTests
    {
        /// <summary>
        /// Loaded once, when the class is first used, so every test here needs API/pdo.config under
        /// Site.Root.
        /// </summary>
        private static readonly string SysKey = XDocument.Load(System.IO.Path.Combine(Site.Root, "API", "pdo.config")).Root.Element("SysKey").Value;

        /// <summary>
        /// UTF-8 bytes, lowercase hex without dashes; Md5("abc") gives
        /// 900150983cd24fb0d6963f7d28e17f72.
        /// </summary>
        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        /// <summary>Posts an API request; returns the status ("0" ok, "1" refused) and the message.</summary>
        private static string[] Call(Browser browser, string action, string userName, params string[] nameValues)
        {
            // The key hashes the user name followed by SysKey: for user "u1" and SysKey "k", the
            // hashed text is "u1k".
            return CallWithKey(browser, action, userName, Md5(userName + SysKey), nameValues);
        }

        private static string[] CallWithKey(Browser browser, string action, string userName, string sysKey, params string[] nameValues)
        {
            XElement root = new XElement("root", new XElement("appid", "other"), new XElement("action", action),
                new XElement("syskey", sysKey), new XElement("username", userName));
            // nameValues alternate name and value, so the count must be even; an odd count throws
            // when reading i + 1.
            for (int i = 0; i < nameValues.Length; i += 2)
                root.Add(new XElement(nameValues[i], nameValues[i + 1]));
            HttpResponseMessage response = browser.Post("/API/api.aspx", new StringContent(root.ToString(), Encoding.UTF8, "text/xml"));
            // The reply is trimmed before parsing, so whitespace around the XML does not break
            // XDocument.Parse.
            XElement answer = XDocument.Parse(Encoding.GetEncoding("gb2312").GetString(response.Content.ReadAsByteArrayAsync().Result).Trim()).Root;
            return new[] { answer.Element("status").Value, answer.Element("body").Element("message").Value };
        }

        private static string Register(string userName, string email = "")
        {
            // Asserts success, so a test built on Register fails here first if registration
            // breaks.
            Assert.Equal(new[] { "0", "会员注册成功" }, Call(new Browser(), "reguser", userName, "password", "secret123", "email", email, "question", "q", "answer", "a"));
            return userName;
        }

        [Fact]
        public void ReguserRegistersAndCheckNameThenSaysTaken()
        {
            string name = Register(Site.Unique("u"));
            // COUNT(*) comes back as a long, hence 1L; the password is compared with the
            // database's own MD5 of the plain text.
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_User WHERE UserName=@n AND UserPwd=MD5('secret123')", "@n", name));
            Assert.Equal(new[] { "1", "Api接口错误信息:用户名" + name + "已存在" }, Call(new Browser(), "checkname", name));
        }

        [Theory]
        [InlineData("bad!name", "secret123", "", "Api接口错误信息:会员名不能包含特殊字符")]
        [InlineData("x", "secret123", "", "Api接口错误信息:会员名长度必须为20个字符或汉字10个")]
        [InlineData("", "short", "", "Api接口错误信息:密码不能为空并且长度必须在6-20之间")]
        [InlineData("", "secret123", "not-an-email", "Api接口错误信息:邮件地址不正确")]
        public void ReguserRefusesWhatBreaksTheRules(string name, string password, string email, string message)
        {
            // An empty name in the data means "use a fresh unique name", so only the password or
            // email rule can be the one that fails.
            name = name.Length > 0 ? name : Site.Unique("r");
            Assert.Equal(new[] { "1", message }, Call(new Browser(), "reguser", name, "password", password, "email", email, "question", "q", "answer", "a"));
        }

        [Fact]
        public void ReguserRefusesAnEmailInUse()
        {
            string email = Site.Unique("m") + "@example.com";
            Register(Site.Unique("u"), email);
            // A different user name with the same email isolates the email-in-use rule.
            Assert.Equal("Api接口错误信息:邮件地址" + email + "已存在", Call(new Browser(), "reguser", Site.Unique("u"), "password", "secret123", "email", email, "question", "q", "answer", "a")[1]);
        }

        [Fact]
        public void LoginSignsInWithTheRightPasswordOnly()
        {
            string name = Register(Site.Unique("u"));
            Browser wrong = new Browser();
            Assert.Equal(new[] { "1", "Api接口错误信息:用户名或密码错误！" }, Call(wrong, "login", name, "password", "nope1234"));
            // A refused login must leave no UserState cookie behind.
            Assert.Null(wrong.CookieValue("UserState"));
            Browser right = new Browser();
            Assert.Equal(new[] { "0", "登陆成功" }, Call(right, "login", name, "password", "secret123"));
            Assert.Contains("UserName=" + name, right.CookieValue("UserState"));
        }

        [Fact]
        public void RequestWithAWrongSyskeyIsRefused()
        {
            // The key hashes the name without SysKey, which the API must refuse.
            Assert.Equal(new[] { "1", "Api接口错误信息:安全码不正确" }, CallWithKey(new Browser(), "login", "someone", Md5("someone"), "password", "secret123"));
        }

        [Fact]
        public void UpdateChangesTheEmail()
        {
            string name = Register(Site.Unique("u"));
            string email = Site.Unique("new") + "@example.com";
            Assert.Equal(new[] { "0", "用户更新成功" }, Call(new Browser(), "update", name, "email", email));
            Assert.Equal(email, Site.Scalar("SELECT Email FROM ZL_User WHERE UserName=@n", "@n", name));
        }

        [Fact]
        public void LogoutClearsTheCookie()
        {
            string name = Register(Site.Unique("u"));
            Browser browser = new Browser();
            Call(browser, "login", name, "password", "secret123");
            // The same Browser carries the cookie from the login, so logout has something to
            // clear.
            Assert.Equal(new[] { "0", "成功退出" }, Call(browser, "logout", name));
            Assert.Null(browser.CookieValue("UserState"));
        }

        [Fact]
        public void DeleteRemovesTheUser()
        {
            string name = Register(Site.Unique("u"));
            Assert.Equal(new[] { "0", "删除成功" }, Call(new Browser(), "delete", name));
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_User WHERE UserName=@n", "@n", name));
        }

        [Fact]
        public void GetWithSyskeyKeepsTheSignInCookie()
        {
            string name = Register(Site.Unique("u"));
            Browser browser = new Browser();
            // A GET with a password signs in; the same GET without a password (below) signs out.
            browser.Get("/API/api.aspx?syskey=" + Md5(name + SysKey) + "&username=" + name + "&password=secret123");
            Assert.Contains("UserName=" + name, browser.CookieValue("UserState"));
            browser.Get("/API/api.aspx?syskey=" + Md5(name + SysKey) + "&username=" + name);
            Assert.Null(browser.CookieValue("UserState"));
        }

        [Fact]
        public void UserLoginPageSignsInAndRefusesAWrongPassword()
        {
            string name = Register(Site.Unique("u"));
            Browser browser = new Browser();
            Assert.Contains("用户名或密码错误！", Browser.Text(browser.Submit("/User/Login.aspx", "TxtUserName", name, "TxtPassword", "wrong123", "BtnLogin", "登录")));
            Assert.Null(browser.CookieValue("UserState"));
            Assert.Contains(name + "，登录成功", Browser.Text(browser.Submit("/User/Login.aspx", "TxtUserName", name, "TxtPassword", "secret123", "BtnLogin", "登录")));
            Assert.Contains("UserName=" + name, browser.CookieValue("UserState"));
        }

        [Fact]
        public void UserLoginPageReturnsToTheAskedPage()
        {
            string name = Register(Site.Unique("u"));
            // ReturnUrl is URL-encoded here, and the 302 Location must carry the decoded path.
            HttpResponseMessage response = new Browser().Submit("/User/Login.aspx?ReturnUrl=%2fUser%2fGame%2fPayOnline.aspx", "TxtUserName", name, "TxtPassword", "secret123", "BtnLogin", "登录");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/User/Game/PayOnline.aspx", response.Headers.Location.OriginalString);
        }

        [Fact]
        public void TrialsAnswersTheKeyAndAProduct()
        {
            string key = new Browser().GetText("/API/Trials.aspx?menu=getkey").Trim();
            // getkey must return the FlexKey stored in Config/Site.config.
            Assert.Equal(XDocument.Load(System.IO.Path.Combine(Site.Root, "Config", "Site.config")).Root.Element("SiteOption").Element("FlexKey").Value, key);
            string product = Site.Unique("p");
            // LAST_INSERT_ID in the same batch returns the id of the product just inserted.
            object id = Site.Scalar("INSERT INTO ZL_Commodities (Proname, ShiPrice, Stock) VALUES (@p, 12.5, 7); SELECT LAST_INSERT_ID();", "@p", product);
            XElement info = XDocument.Parse(new Browser().GetText("/API/Trials.aspx?apiKey=" + key + "&pid=" + id).Trim()).Root;
            Assert.Equal(product, info.Element("Proname").Value);
            Assert.Equal("12.5", info.Element("ShiPrice").Value);
            Assert.Equal("7", info.Element("Stock").Value);
            // A wrong apiKey gets the plain text key_error instead of the product XML.
            Assert.Equal("key_error", new Browser().GetText("/API/Trials.aspx?apiKey=wrong&pid=" + id).Trim());
        }
    }
}

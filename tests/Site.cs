using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvreTix.Tests
{
    /// <summary>The started site (./site test starts it) and its database, as a browser and the test's own setup see them.</summary>
    public static class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080";
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../WebSite"));
        private const string ConnectionString = "server=127.0.0.1;port=3306;database=evretix;uid=evretix;pwd=EvreTix2026;charset=utf8mb4;SslMode=Disabled";

        static Site()
        {
            // A page of the test's own that shows the validate code the session holds, as a user reads it off the image.
            Directory.CreateDirectory(Path.Combine(Root, "__tests__"));
            File.WriteAllText(Path.Combine(Root, "__tests__", "SessionCode.aspx"), "<%@ Page Language=\"C#\" EnableSessionState=\"ReadOnly\" %><%= Session[\"ValidateCode\"] %>");
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < nameValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }

    /// <summary>One visitor: keeps cookies, does not follow redirects.</summary>
    public class Browser
    {
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient client;

        public Browser()
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
            client.BaseAddress = new Uri(Site.Url);
        }

        /// <summary>From now on, sends a desktop browser's User-Agent, to which ASP.NET serves its client script.</summary>
        public void UseBrowserUserAgent()
        {
            client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
        }

        public HttpResponseMessage Get(string path)
        {
            return client.GetAsync(path).Result;
        }

        public string GetText(string path)
        {
            return Get(path).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Post(string path, HttpContent content)
        {
            return client.PostAsync(path, content).Result;
        }

        /// <summary>Opens a Web Forms page and posts its form back as a browser would, with the fields given here.</summary>
        public HttpResponseMessage Submit(string path, params string[] nameValues)
        {
            return SubmitPage(path, GetText(path), nameValues);
        }

        /// <summary>Posts the form of a page already opened: its hidden and text inputs, selects and textareas as they
        /// stand, then the fields given here in their place.</summary>
        public HttpResponseMessage SubmitPage(string path, string page, params string[] nameValues)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match tag in Regex.Matches(page, "<input [^>]*>"))
            {
                Dictionary<string, string> a = new Dictionary<string, string>();
                foreach (Match attr in Regex.Matches(tag.Value, "(\\w+)=\"([^\"]*)\""))
                    a[attr.Groups[1].Value] = WebUtility.HtmlDecode(attr.Groups[2].Value);
                if (a.ContainsKey("name") && a.ContainsKey("type") && (a["type"] == "text" || a["type"] == "hidden"))
                    fields[a["name"]] = a.ContainsKey("value") ? a["value"] : "";
            }
            foreach (Match select in Regex.Matches(page, "<select name=\"([^\"]+)\".*?</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(select.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                option = option.Success ? option : Regex.Match(select.Value, "<option value=\"([^\"]*)\"");
                if (option.Success)
                    fields[select.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match area in Regex.Matches(page, "<textarea name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value).TrimStart('\r', '\n');
            for (int i = 0; i < nameValues.Length; i += 2)
                fields[nameValues[i]] = nameValues[i + 1];
            return Post(path, new FormUrlEncodedContent(fields));
        }

        /// <summary>Signs in at the console with the code the session holds (or the one given).</summary>
        public HttpResponseMessage SignInAdmin(string name = "admin", string password = "admin888", string code = null)
        {
            Get("/ManageSite/ValidateCode.aspx");
            code = code ?? GetText("/__tests__/SessionCode.aspx");
            return Submit("/ManageSite/Login.aspx", "TxtUserName", name, "TxtPassword", password, "TxtValidateCode", code, "IbtnEnter.x", "4", "IbtnEnter.y", "4");
        }

        /// <summary>Signs a member in through /User/Login.aspx.</summary>
        public HttpResponseMessage SignInUser(string name, string password)
        {
            return Submit("/User/Login.aspx", "TxtUserName", name, "TxtPassword", password, "BtnLogin", "登录");
        }

        /// <summary>A browser signed in as a new member (password secret123, the given group); its name is in UserName.</summary>
        public static Browser NewUser(int groupId = 0)
        {
            Browser browser = NewMember(groupId);
            browser.SignInUser(browser.UserName, "secret123");
            return browser;
        }

        /// <summary>A browser for a new member (password secret123, the given group), not yet signed in.</summary>
        public static Browser NewMember(int groupId = 0)
        {
            Browser browser = new Browser();
            browser.UserName = Site.Unique("u");
            browser.UserID = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_User (UserName, UserPwd, Email, GroupID, RegTime) VALUES (@n, MD5('secret123'), CONCAT(@n, '@example.com'), @g, NOW()); SELECT LAST_INSERT_ID();",
                "@n", browser.UserName, "@g", groupId));
            return browser;
        }

        /// <summary>A browser signed in at the console as admin.</summary>
        public static Browser Admin()
        {
            Browser browser = new Browser();
            browser.SignInAdmin();
            return browser;
        }

        public string UserName;
        public int UserID;

        public string CookieValue(string name)
        {
            Cookie cookie = Cookies.GetCookies(new Uri(Site.Url))[name];
            return cookie == null ? null : cookie.Value;
        }

        public static string Text(HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }
    }
}

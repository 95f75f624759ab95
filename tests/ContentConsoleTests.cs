/*
 * Drives console pages for sub-sites, menus, the archive query and returned contributions. Rows
 * are seeded straight into the database with Site.Scalar, and the tests check both the rendered
 * pages and the rows and folders left behind. NewAdmin creates an admin of a chosen type and role
 * list and signs it in, which lets each test pick its permission level. AddSiteAs posts the
 * AddSite form without loading it first. Writing or removing a web.config under the site restarts
 * the application, so tests that create site folders pair the cleanup with WaitForRestart, which
 * blocks until a session made earlier has disappeared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>Console tools: sub-sites (AddSite), menus, archive query, returned contributions.</summary>
    public class ContentConsoleTests
    {
        /// <summary>
        /// Shared by the add/edit tests and AddSiteAs.
        /// </summary>
        private const string AddSite = "/ManageSite/Config/AddSite.aspx";

        /// <summary>A browser signed in at the console as a new admin of the given type and role list.</summary>
        private static Browser NewAdmin(int type, string roles, out int adminId)
        {
            // A unique name keeps each test's admin apart. EnableMultiLogin 1 stops a later
            // sign-in of the same account from displacing this one.
            string name = Site.Unique("adm");
            // LAST_INSERT_ID in the same batch returns the new AdminID, which the tests use to
            // read ManageNode back.
            adminId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Manager (AdminName, AdminPassword, AdminType, AdminRole, EnableMultiLogin) VALUES (@n, MD5('pw123456'), @t, @r, 1); SELECT LAST_INSERT_ID();",
                "@n", name, "@t", type, "@r", roles));
            Browser browser = new Browser();
            browser.SignInAdmin(name, "pw123456");
            return browser;
        }

        private static string AddSiteAs(Browser browser, string name, string dir, params string[] more)
        {
            // Fields are flat name/value pairs. btnNext2 with its caption selects the add action.
            List<string> fields = new List<string> { "btnNext2", "添 加", "ddlSite", "0", "txtSite", name, "txtFileName", dir };
            // The fallback rblType 0 applies only when no extra fields are given. Callers that
            // pass extras must include rblType themselves, as the short-password case does.
            fields.AddRange(more.Length > 0 ? more : new[] { "rblType", "0" });
            // Submit posts only these fields, whereas SubmitPage also takes a page fetched
            // earlier, as the wizard test uses it.
            return Browser.Text(browser.Submit(AddSite + "?page=1", fields.ToArray()));
        }

        private static int NodeId(string name)
        {
            // IFNULL turns "no node of that name" into 0, which AddSiteRefusesAFolderThatExists
            // asserts. If several nodes share the name, the highest ID is returned.
            return Convert.ToInt32(Site.Scalar("SELECT IFNULL(MAX(NodeID), 0) FROM ZL_Node WHERE NodeName=@n", "@n", name));
        }

        private static string SiteFolder(string dir)
        {
            return Path.Combine(Site.Root, "Site", dir);
        }

        /// <summary>
        /// A web.config written or removed under the site restarts the application about a second later (ASP.NET does the
        /// same), and requests that come while it unloads get no answer: waits until a session made before is gone.
        /// </summary>
        private static void WaitForRestart(Browser sessionHolder)
        {
            // The client shares the holder's cookie container, so it sends the old session cookie.
            // The 3-second timeout keeps a request that hangs while the application unloads from
            // stalling the loop.
            using (HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = sessionHolder.Cookies }) { BaseAddress = new Uri(Site.Url), Timeout = TimeSpan.FromSeconds(3) })
            {
                // Polls every half second for at most 30 seconds; if time runs out it returns
                // without failing.
                for (DateTime until = DateTime.Now.AddSeconds(30); DateTime.Now < until; Thread.Sleep(500))
                {
                    try
                    {
                        // An empty 200 body is taken to mean the holder's session, which was given
                        // a code, no longer exists. Failures of the blocking .Result calls, such
                        // as timeouts or refused connections during unload, arrive as
                        // AggregateException and are swallowed, so polling continues.
                        HttpResponseMessage response = client.GetAsync("/__tests__/SessionCode.aspx").Result;
                        if (response.StatusCode == HttpStatusCode.OK && response.Content.ReadAsStringAsync().Result == "")
                            return;
                    }
                    catch (AggregateException)
                    {
                    }
                }
            }
        }

        private static Browser SessionHolder()
        {
            Browser browser = new Browser();
            // Fetching the code image stores a code in a new server session, giving WaitForRestart
            // a session to watch disappear.
            browser.Get("/ManageSite/ValidateCode.aspx");
            return browser;
        }

        [Fact]
        public void AddSiteBuildsTheNodeAndItsFolderFromTheChosenTemplate()
        {
            int adminId;
            // The session holder is made before any folder is written, so its session predates the
            // restart.
            Browser admin = NewAdmin(1, "1", out adminId), sessionHolder = SessionHolder();
            string name = Site.Unique("频道"), dir = Site.Unique("site");
            try
            {
                string page = admin.GetText(AddSite);
                // Reads the radio value of the template labelled Default from the first wizard
                // step.
                string index = Regex.Match(page, "name=\"selectRad\" value=\"(\\d+)\" /> Default ").Groups[1].Value;
                // The wizard has two steps. The page returned by step one is handed to SubmitPage
                // so that step two posts with that page's form state.
                page = Browser.Text(admin.SubmitPage(AddSite, page, "RadioButtonList1", "1", "selectRad", index, "btnNext1", "下一步"));
                string result = Browser.Text(admin.SubmitPage(AddSite, page, "ddlSite", "0", "txtSite", name, "txtFileName", dir, "rblType", "0", "btnNext2", "添 加"));
                Assert.Contains("频道添加成功！", result);

                int nodeId = NodeId(name);
                // 5 is the NodeBySite value the other tests' seeded site nodes also use.
                Assert.Equal(5, Convert.ToInt32(Site.Scalar("SELECT NodeBySite FROM ZL_Node WHERE NodeID=@id", "@id", nodeId)));
                string config = (string)Site.Scalar("SELECT SiteConfige FROM ZL_Node WHERE NodeID=@id", "@id", nodeId);
                Assert.Contains("<SiteName>" + name + "</SiteName>", config);
                Assert.Contains("<WaterConfig>", config);
                // The creating admin's ManageNode becomes just the new node's ID.
                Assert.Equal(nodeId.ToString(), Site.Scalar("SELECT ManageNode FROM ZL_Manager WHERE AdminID=@id", "@id", adminId));

                Assert.True(File.Exists(Path.Combine(SiteFolder(dir), "Template", "index.html")));
                Assert.True(File.Exists(Path.Combine(SiteFolder(dir), "Template", "Skin", "index.css")));
                foreach (string folder in new[] { "Skin", "JS", "UserUpload" })
                    Assert.True(Directory.Exists(Path.Combine(SiteFolder(dir), folder)));
                // The new folder's web.config ties the folder to the node.
                Assert.Contains("<add key=\"NodeID\" value=\"" + nodeId + "\"/>", File.ReadAllText(Path.Combine(SiteFolder(dir), "web.config")));
                // Each of the five pages must be a byte-for-byte copy of its file under
                // Site/source.
                foreach (string source in new[] { "ColumnList", "Content", "CounterLink", "Default", "NodePage" })
                    Assert.Equal(File.ReadAllText(Path.Combine(Site.Root, "Site", "source", source + ".aspx")), File.ReadAllText(Path.Combine(SiteFolder(dir), source + ".aspx")));
            }
            finally
            {
                // The first wait covers the restart caused by the new web.config. A fresh holder
                // is then made so its session predates the deletion, and the second wait covers
                // the restart that the deletion causes.
                WaitForRestart(sessionHolder);
                sessionHolder = SessionHolder();
                if (Directory.Exists(SiteFolder(dir)))
                    Directory.Delete(SiteFolder(dir), true);
                WaitForRestart(sessionHolder);
            }
        }

        [Fact]
        public void EditingASiteRenamesAndMovesItAndHandsItToTheChosenAdmin()
        {
            int adminId, chosenId, formerId;
            // Only the first admin browses. The other two exist for their IDs: chosenId receives
            // the site and formerId held it before.
            Browser admin = NewAdmin(1, "1", out adminId);
            NewAdmin(2, "2", out chosenId);
            NewAdmin(2, "2", out formerId);
            string parentDir = Site.Unique("p"), childDir = Site.Unique("c"), child = Site.Unique("子频道");
            // Both nodes are site nodes at depth 1. The child also gets a real folder with a
            // Default.aspx so the move can be checked on disk.
            int parentId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeDir, NodeBySite, Depth) VALUES (@n, @d, 5, 1); SELECT LAST_INSERT_ID();", "@n", Site.Unique("父频道"), "@d", parentDir));
            int childId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeDir, NodeBySite, Depth) VALUES (@n, @d, 5, 1); SELECT LAST_INSERT_ID();", "@n", child, "@d", childDir));
            // ManageNode is a comma list. After the handover only the "1" entry must remain for
            // the former admin, as checked below.
            Site.Scalar("UPDATE ZL_Manager SET ManageNode=@m WHERE AdminID=@id", "@m", "1," + childId, "@id", formerId);
            Directory.CreateDirectory(SiteFolder(childDir));
            File.WriteAllText(Path.Combine(SiteFolder(childDir), "Default.aspx"), "频道首页");
            try
            {
                string path = AddSite + "?ID=" + childId;
                string form = admin.GetText(path);
                // The edit form shows the current folder name and contains a disabled field.
                Assert.Contains("value=\"" + childDir + "\"", form);
                Assert.Contains("disabled=\"disabled\"", form);
                // rblType 2 together with ddlAdminList hands the site to an existing admin, and
                // ddlSite names the new parent.
                string result = Browser.Text(admin.SubmitPage(path, form, "btnNext2", "修 改", "ddlSite", parentId.ToString(), "txtSite", child + "改", "rblType", "2", "ddlAdminList", chosenId.ToString()));

                Assert.Contains("频道修改成功！", result);
                Assert.Equal(child + "改", Site.Scalar("SELECT NodeName FROM ZL_Node WHERE NodeID=@id", "@id", childId));
                Assert.Equal(parentId, Convert.ToInt32(Site.Scalar("SELECT ParentID FROM ZL_Node WHERE NodeID=@id", "@id", childId)));
                // The child's folder is moved inside the parent's folder, and its old location is
                // gone.
                Assert.True(File.Exists(Path.Combine(SiteFolder(parentDir), childDir, "Default.aspx")));
                Assert.False(Directory.Exists(SiteFolder(childDir)));
                Assert.Equal(childId.ToString(), Site.Scalar("SELECT ManageNode FROM ZL_Manager WHERE AdminID=@id", "@id", chosenId));
                Assert.Equal("1", Site.Scalar("SELECT ManageNode FROM ZL_Manager WHERE AdminID=@id", "@id", formerId));
            }
            finally
            {
                // Both folders are removed whether the asserts passed or not.
                foreach (string dir in new[] { parentDir, childDir })
                    if (Directory.Exists(SiteFolder(dir)))
                        Directory.Delete(SiteFolder(dir), true);
            }
        }

        [Theory]
        [InlineData("duplicate", "频道名称已经存在！")]
        [InlineData("../outside", "存放文件夹名无效！")]
        [InlineData("short-password", "密码长度不能少于6位")]
        public void AddSiteRefusesWithItsMessage(string mistake, string message)
        {
            int adminId;
            Browser admin = NewAdmin(1, "1", out adminId);
            // Only the "../outside" case posts the bad folder name; the other cases use a fresh
            // unique folder.
            string name = Site.Unique("频道"), dir = mistake == "../outside" ? mistake : Site.Unique("site");
            // Seeds a node with the same name, so the count below stays at 1 instead of rising to
            // 2.
            if (mistake == "duplicate")
                Site.Scalar("INSERT INTO ZL_Node (NodeName, ParentID, NodeBySite) VALUES (@n, 0, 5)", "@n", name);
            // Choosing rblType 1 sends a new admin name with a 5-character password, one short of
            // the limit in the message.
            string result = mistake == "short-password"
                ? AddSiteAs(admin, name, dir, "rblType", "1", "txtName", Site.Unique("adm"), "txtPwd", "12345")
                : AddSiteAs(admin, name, dir);

            // Refusals come back as a script alert whose text starts with the message.
            Assert.Contains("alert('" + message, result);
            Assert.Equal(mistake == "duplicate" ? 1 : 0, Convert.ToInt32(Site.Scalar("SELECT COUNT(*) FROM ZL_Node WHERE NodeName=@n", "@n", name)));
            // No folder may be created when the add is refused.
            Assert.False(Directory.Exists(SiteFolder(dir)));
        }

        [Theory]
        [InlineData("existing")]
        [InlineData("")]
        public void AddSiteRefusesAFolderThatExists(string dir)
        {
            int adminId;
            Browser admin = NewAdmin(1, "1", out adminId);
            string name = Site.Unique("频道");
            // The parameter is only a marker: "existing" is replaced by a unique name, while "" is
            // kept. SiteFolder("") then points at the Site folder itself, which already exists.
            dir = dir == "" ? dir : Site.Unique("site");
            // CreateDirectory does nothing when the folder already exists, so the "" case is left
            // unchanged.
            Directory.CreateDirectory(SiteFolder(dir));
            Assert.Contains("alert('文件夹已存在！", AddSiteAs(admin, name, dir));
            Assert.Equal(0, NodeId(name));
            // The refusal must leave neither a node nor a web.config behind.
            Assert.False(File.Exists(Path.Combine(SiteFolder(dir), "web.config")));
        }

        /// <summary>
        /// Each row gives a menu page, the permission code granted to the limited admin's role, the
        /// groups that admin must see, and the groups only the full admin sees.
        /// </summary>
        [Theory]
        [InlineData("/ManageSite/Guide/SiteNavigation.aspx?nid=", "AddContent", "信息管理,内容管理", "功能管理,归档数据查询,投票管理")]
        [InlineData("/ManageSite/Guide/SiteSysGuide.aspx?nid=", "GetTool", "实用工具", "系统配置管理,后台访问限制")]
        [InlineData("/ManageSite/LeftGuide/UserManageGuide.aspx?nid=", "UserManage", "用户组管理", "管理员管理,用户中心设置")]
        public void MenuShowsTheGroupsTheAdminMayUse(string path, string permission, string limitedGroups, string fullOnlyGroups)
        {
            string siteName = Site.Unique("频道");
            int nodeId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeDir, NodeBySite) VALUES (@n, @n, 5); SELECT LAST_INSERT_ID();", "@n", siteName));
            // A pub of type 1 attached to the node gives the navigation menu a pub entry to list.
            Site.Scalar("INSERT INTO ZL_Pub (PubName, PubType, PubSiteID) VALUES ('人气投票', 1, @s)", "@s", nodeId);
            // The random role ID (100000 to 999998, since Next excludes its upper bound) has
            // exactly one permission row, the one for this menu.
            int roleId = new Random().Next(100000, 999999), adminId;
            Site.Scalar("INSERT INTO ZL_RolePermissions (RoleID, OperateCode) VALUES (@r, @c)", "@r", roleId, "@c", permission);
            // Type 1 with role 1 is the full admin; type 3 with the random role is the limited
            // one.
            string full = NewAdmin(1, "1", out adminId).GetText(path + nodeId);
            string limited = NewAdmin(3, roleId.ToString(), out adminId).GetText(path + nodeId);

            foreach (string group in (limitedGroups + "," + fullOnlyGroups).Split(','))
                Assert.Contains(group, full);
            foreach (string group in limitedGroups.Split(','))
                Assert.Contains(group, limited);
            foreach (string group in fullOnlyGroups.Split(','))
                Assert.DoesNotContain(group, limited);
            // The limited menu is still rendered in full, with its frame name and script.
            Assert.Contains("name=\"site_right\"", limited);
            Assert.Contains("/ManageSite/JS/Guide.js", limited);
            // Without a sign-in the menu answers with a redirect.
            Assert.Equal(HttpStatusCode.Found, new Browser().Get(path + nodeId).StatusCode);
        }

        [Fact]
        public void SiteNavigationListsEachPubTypeInItsOwnGroup()
        {
            int nodeId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeDir, NodeBySite) VALUES (@n, @n, 5); SELECT LAST_INSERT_ID();", "@n", Site.Unique("频道")));
            string survey = Site.Unique("问卷"), counter = Site.Unique("统计");
            // Pub types 4 and 5 each go under their own heading.
            Site.Scalar("INSERT INTO ZL_Pub (PubName, PubType, PubSiteID) VALUES (@a, 4, @s), (@b, 5, @s)", "@a", survey, "@b", counter, "@s", nodeId);
            int adminId;
            string menu = NewAdmin(1, "1", out adminId).GetText("/ManageSite/Guide/SiteNavigation.aspx?nid=" + nodeId);
            Assert.Single(Regex.Matches(menu, ">" + survey + "</a>"));
            Assert.Single(Regex.Matches(menu, ">" + counter + "</a>"));
            // The order must be survey heading, survey link, counter heading, counter link, so
            // each pub sits under its own type's heading.
            Assert.True(menu.IndexOf("问券调查管理") < menu.IndexOf(survey) && menu.IndexOf(survey) < menu.IndexOf("统计管理") && menu.IndexOf("统计管理") < menu.IndexOf(counter));
        }

        [Fact]
        public void SiteNavigationLinksTheSiteHomeAndItsArchive()
        {
            string siteName = Site.Unique("频道"), dir = Site.Unique("site");
            int nodeId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeDir, NodeBySite) VALUES (@n, @d, 5); SELECT LAST_INSERT_ID();", "@n", siteName, "@d", dir));
            int adminId;
            string menu = NewAdmin(1, "1", out adminId).GetText("/ManageSite/Guide/SiteNavigation.aspx?nid=" + nodeId);
            // The site name links to Default.aspx in the node's folder and opens in a new window.
            Assert.Contains("href=\"/Site/" + dir + "/Default.aspx\" target=\"_blank\">" + siteName + "</a>", menu);
            Assert.Contains("../File/SelectPigeonhole.aspx?nid=" + nodeId + "'", menu);
        }

        private const string Archive = "/ManageSite/File/SelectPigeonhole.aspx?nid=";

        /// <summary>A node with 25 archived rows: titles 归档1..归档25, every fifth approved (99), the others pending.</summary>
        private static int SeedArchive()
        {
            int nodeId = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Node (NodeName, NodeType) VALUES (@n, 1); SELECT LAST_INSERT_ID();", "@n", Site.Unique("栏目")));
            for (int i = 1; i <= 25; i++)
                Site.Scalar("INSERT INTO ZL_CopyCommonModel (NodeID, ModelID, Title, Status, CreateTime) VALUES (@n, 1, @t, @s, @c)",
                    "@n", nodeId, "@t", "归档" + i, "@s", i % 5 == 0 ? 99 : 0, "@c", new DateTime(2026, 1, 1).AddDays(i));
            return nodeId;
        }

        private static string[] Titles(string page)
        {
            List<string> titles = new List<string>();
            // Collects the text of each content link (one whose href ends with GID and modeid) in
            // page order.
            foreach (Match m in Regex.Matches(page, "&GID=\\d+&modeid=\\d+\">([^<]*)</a>"))
                titles.Add(m.Groups[1].Value);
            return titles.ToArray();
        }

        [Fact]
        public void ArchiveQueryListsPagesAndFiltersTheArchivedRows()
        {
            int nodeId = SeedArchive(), adminId;
            Browser admin = NewAdmin(1, "1", out adminId);
            string first = admin.GetText(Archive + nodeId);
            // 25 rows shown 20 to a page gives 2 pages, newest first, so page one starts at row 25
            // and page two holds rows 5 down to 1.
            Assert.Equal(20, Titles(first).Length);
            Assert.Equal("归档25", Titles(first)[0]);
            Assert.Contains("id=\"Allnum\">25<", first);
            Assert.Contains("id=\"PageSize\">2<", first);
            Assert.Equal(new[] { "归档5", "归档4", "归档3", "归档2", "归档1" }, Titles(admin.GetText(Archive + nodeId + "&CurrentPage=2")));
            // type=3 keeps only the five status-99 rows.
            Assert.Equal(new[] { "归档25", "归档20", "归档15", "归档10", "归档5" }, Titles(admin.GetText(Archive + nodeId + "&type=3")));

            string byTitle = Browser.Text(admin.Submit(Archive + nodeId, "txtbyfilde", "Title", "TextBox1", "归档2", "Button4", "查询"));
            // The title filter matches by substring, so the search text also matches rows 20 to
            // 25: 7 rows, newest first.
            Assert.Equal(new[] { "归档25", "归档24", "归档23", "归档22", "归档21", "归档20", "归档2" }, Titles(byTitle));
            string byDate = Browser.Text(admin.Submit(Archive + nodeId, "txtStateTime", "2026-01-05", "txtEndTime", "2026-01-09", "Button4", "查询"));
            // The date filter keeps only these three rows from inside the range, newest first.
            Assert.Equal(new[] { "归档7", "归档6", "归档5" }, Titles(byDate));
        }

        [Fact]
        public void ArchiveQueryRefusesANonNumberInTheIdField()
        {
            int nodeId = SeedArchive(), adminId;
            // GeneralID needs a number, so "abc" must draw an alert and a redirect back to the
            // node's archive without listing any rows.
            string result = Browser.Text(NewAdmin(1, "1", out adminId).Submit(Archive + nodeId, "txtbyfilde", "GeneralID", "TextBox1", "abc", "Button4", "查询"));
            Assert.Contains("alert('请输入有效数字！');location.href='SelectPigeonhole.aspx?nid=" + nodeId + "'", result);
            Assert.DoesNotContain("归档", result);
        }

        [Fact]
        public void ContributeListsAndReturnsTheTablesContributions()
        {
            // The unique name is stored only as a TbName value, so each run finds only its own
            // contributions.
            string table = Site.Unique("ZL_C_");
            int[] ids = new int[2];
            for (int i = 0; i < 2; i++)
            {
                ids[i] = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_CommonModel (Title, Status) VALUES (@t, 0); SELECT LAST_INSERT_ID();", "@t", table + "稿" + i));
                // Each contribution is a ZL_CommonModel row with status 0, plus a ZL_BackFile row
                // that points to it through Cast_file.
                Site.Scalar("INSERT INTO ZL_BackFile (TbName, Title, Cast_file) VALUES (@tb, @t, @id)", "@tb", table, "@t", table + "稿" + i, "@id", ids[i]);
            }
            // nid is carried into the redirect that follows the return.
            string path = "/ManageSite/Common/Contribute.aspx?tbname=" + table + "&nid=7";
            Browser browser = new Browser();
            string list = browser.GetText(path);
            Assert.Contains(">" + table + "稿0</option>", list);
            Assert.Contains(">" + table + "稿1</option>", list);

            // Returning posts the reason for every listed contribution. Each must end with status
            // -1 and that reason, and the table's ZL_BackFile rows must be removed.
            string result = Browser.Text(browser.SubmitPage(path, list, "TextBox1", "内容重复", "Button1", "退稿"));
            Assert.Contains("alert('退搞成功!!');self.close();opener.document.location='../Content/ContentManage.aspx?NodeID=7'", result);
            foreach (int id in ids)
            {
                Assert.Equal(-1, Convert.ToInt32(Site.Scalar("SELECT Status FROM ZL_CommonModel WHERE GeneralID=@id", "@id", id)));
                Assert.Equal("内容重复", Site.Scalar("SELECT BackReason FROM ZL_CommonModel WHERE GeneralID=@id", "@id", id));
            }
            Assert.Equal(0L, Convert.ToInt64(Site.Scalar("SELECT COUNT(*) FROM ZL_BackFile WHERE TbName=@tb", "@tb", table)));
        }
    }
}

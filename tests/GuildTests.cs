/*
 * Drives the guild front pages and the guild admin pages over HTTP, mostly as a signed-in admin
 * browser. Each test seeds rows straight into the database and then checks what the rendered list,
 * edit and view pages show. The seeding helpers append SELECT LAST_INSERT_ID() so that each insert
 * returns its new id, which tests use to build the redirect URLs they expect. Row picks the table
 * row that shows a text. Command and Tick read a list page once, pull a postback target or
 * checkbox name out of that row, and post the page back with those fields. Seeded texts come from
 * Site.Unique and are the keys every lookup searches by.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>Parts 010 (/guild) and 018 (/manage/Guild): the guild pages and the guild admin, signed in at the console.</summary>
    public class GuildTests
    {
        /// <summary>
        /// Prefix for the admin pages; the front pages under /guild are written out in full.
        /// </summary>
        private const string G = "/manage/Guild/";
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own signed-in
        /// admin browser; Command also uses it to read pages when another browser does the posting.
        /// </summary>
        private readonly Browser admin = Browser.Admin();

        private static int Seed(string sql, params object[] nameValues)
        {
            return Convert.ToInt32(Site.Scalar(sql + "; SELECT LAST_INSERT_ID();", nameValues));
        }

        /// <summary>
        /// Adds a user with an empty password and returns its UserID, for seeding columns that hold
        /// a user id.
        /// </summary>
        private static int NewUser(string name)
        {
            return Seed("INSERT INTO ZL_User (UserName, UserPwd) VALUES (@n, '')", "@n", name);
        }

        /// <summary>
        /// Adds a guild with the given GCheck, 0 by default, and returns its id;
        /// EditedGuildKeepsItsApproval passes 1 for a guild that starts approved.
        /// </summary>
        private static int NewGuild(string name, int check = 0)
        {
            return Seed("INSERT INTO ZL_Game_Gh (Gname, GCheck) VALUES (@n, @c)", "@n", name, "@c", check);
        }

        /// <summary>
        /// Turns any one-number query result into an int; it is used for counts, MAX values and id
        /// lookups alike.
        /// </summary>
        private static int Count(string sql, params object[] nameValues)
        {
            return Convert.ToInt32(Site.Scalar(sql, nameValues));
        }

        /// <summary>
        /// Returns the redirect target exactly as sent, without resolving it against the request
        /// URL, or null when there is no Location header. Tests compare it to site-relative paths
        /// such as G + "GHManage.aspx".
        /// </summary>
        private static string Location(HttpResponseMessage response)
        {
            return response.Headers.Location == null ? null : response.Headers.Location.OriginalString;
        }

        /// <summary>The list row that shows the text, or null.</summary>
        private static string Row(string page, string text)
        {
            // The lazy pattern ends each match at the first </tr> after its <tr>, and since .
            // doesn't match newlines here, only a row written on one line can match. The first row
            // containing the text wins, so the text can also be markup such as "<td>5</td>".
            return Regex.Matches(page, "<tr>.*?</tr>").Cast<Match>().Select(m => m.Value).FirstOrDefault(r => r.Contains(text));
        }

        /// <summary>Clicks a row's link (Del, Edit, View ...) in the row that shows the text, as the admin or from another browser.</summary>
        private HttpResponseMessage Command(string path, string text, string command, Browser by = null)
        {
            // The list page is read as the admin even when another browser posts it, so the target
            // and the hidden form state come from the admin's view.
            string page = admin.GetText(path);
            // Pulls the control name out of the row's __doPostBack link, whose quotes arrive
            // HTML-encoded as &#39;. The command is matched case-sensitively, which is why some
            // pages pass del, edit or view in lower case. If no row shows the text, Row returns
            // null and Regex.Match throws.
            string target = Regex.Match(Row(page, text), @"__doPostBack\(&#39;(Repeater1\$ctl\d+\$" + command + ")&#39;").Groups[1].Value;
            // Posts the page back with __EVENTTARGET set to that control, as the link's script
            // would. Passing a new Browser as by makes the post go out signed out.
            return (by ?? admin).SubmitPage(path, page, "__EVENTTARGET", target);
        }

        /// <summary>Ticks the rows that show the texts and clicks the button.</summary>
        private HttpResponseMessage Tick(string path, string button, params string[] texts)
        {
            string page = admin.GetText(path);
            // The button goes in as its name with a dummy value; in WebForms, the button's name
            // being present in the post is what raises its click.
            List<string> fields = new List<string> { button, "x" };
            // For each text, the first input named like Repeater1$ctlNN$something in its row is
            // taken as that row's checkbox and sent as on, the value a ticked checkbox posts.
            foreach (string text in texts)
                fields.AddRange(new[] { Regex.Match(Row(page, text), "name=\"(Repeater1\\$ctl\\d+\\$\\w+)\"").Groups[1].Value, "on" });
            return admin.SubmitPage(path, page, fields.ToArray());
        }

        /// <summary>Adds a row holding a value of its own in the column; returns the text that its list row shows.</summary>
        private static string SeedRow(string table, string column)
        {
            // One unique text serves both as the stored value and as the text that is later
            // searched for in the list.
            string text = Site.Unique("行");
            // Columns named UserID or UID hold a user id, not text, so a user named with the text
            // is added and its id is stored. The list is then expected to show that user's name.
            object value = column == "UserID" || column == "UID" ? NewUser(text) : (object)text;
            // The table and column names are spliced into the SQL because they come from the
            // tests' inline data; only the value is a parameter.
            Seed("INSERT INTO " + table + " (" + column + ") VALUES (@v)", "@v", value);
            return text;
        }

        /// <summary>
        /// Each page is fetched with the admin's cookies, the front pages included, and must answer
        /// 200 with an element id="form1".
        /// </summary>
        [Theory]
        [InlineData("/guild/Article.aspx")]
        [InlineData("/guild/Default.aspx")]
        [InlineData("/guild/GHimg.aspx")]
        [InlineData("/guild/GHlink.aspx")]
        [InlineData("/guild/GHplacard.aspx")]
        [InlineData("/guild/GhWelcomeWord.aspx")]
        [InlineData("/guild/GuildAddList.aspx")]
        [InlineData("/guild/IndexColumn.aspx")]
        [InlineData("/guild/MyGuild.aspx")]
        [InlineData("/guild/ShopManage.aspx")]
        [InlineData("/guild/UserEmail.aspx")]
        [InlineData("/guild/UserHeadImage.aspx")]
        [InlineData("/guild/UserInfo.aspx")]
        [InlineData("/guild/UserVortex.aspx")]
        [InlineData("/guild/guildReg.aspx")]
        [InlineData("/guild/guildcolumn.aspx")]
        [InlineData("/guild/guildindex.aspx")]
        [InlineData("/guild/index.aspx")]
        [InlineData(G + "Finance.aspx")]
        [InlineData(G + "GameLink.aspx")]
        [InlineData(G + "BBSLlink.aspx")]
        [InlineData(G + "AddMeeting.aspx")]
        [InlineData("/manage/Consortia/Default.aspx")]
        public void PageServesItsForm(string path)
        {
            HttpResponseMessage response = admin.Get(path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("id=\"form1\"", Browser.Text(response));
        }

        [Fact]
        public void GuildFrontShowsTheSignInPanelOnly()
        {
            // A fresh Browser carries no sign-in, so the front page must show the txtUserName
            // login field and not the lblGhName guild label.
            string page = new Browser().GetText("/guild/Default.aspx");
            Assert.Contains("txtUserName", page);
            Assert.DoesNotContain("lblGhName", page);
            // Posting the email form while signed out must still answer 200, without rendering the
            // lblUserEmail label.
            HttpResponseMessage posted = new Browser().Submit("/guild/UserEmail.aspx", "txtEmail", "a@example.com", "btnReng", "提交");
            Assert.Equal(HttpStatusCode.OK, posted.StatusCode);
            Assert.DoesNotContain("lblUserEmail", Browser.Text(posted));
        }

        [Theory]
        [InlineData("GHManage.aspx")]
        [InlineData("OfficeManage.aspx")]
        [InlineData("AddSkins.aspx?type=add")]
        [InlineData("AddGh.aspx")]
        [InlineData("AddGameClass.aspx")]
        [InlineData("ViewSpaceLog.aspx?id=1")]
        [InlineData("EditOffice.aspx?id=1")]
        [InlineData("EditDisprove.aspx?id=1")]
        [InlineData("DisproveDetail.aspx?Did=1")]
        public void SignedOutAdminPageGoesToTheLogin(string path)
        {
            // Each admin page, fetched by a signed-out browser, must redirect to the console
            // login. Location is compared raw, so the redirect has to be site-relative.
            Assert.Equal("/ManageSite/Login.aspx", Location(new Browser().Get(G + path)));
        }

        [Theory]
        [InlineData("AddGHUser.aspx?type=add", "添加公会用户")]
        [InlineData("AddSkins.aspx?type=add", "添加风格")]
        [InlineData("AddSkins.aspx?type=edit&ID=1", "修改风格")]
        [InlineData("AddSkinsType.aspx?type=edit&ID=1", "修改风格类型")]
        [InlineData("AddTemplate.aspx?type=add", "添加风格类型")]
        [InlineData("AddTemplateGroup.aspx?type=edit&ID=1", "修改风格类型")]
        public void AddPageHeadingFollowsItsType(string path, string heading)
        {
            // The lblhead span's text follows the type query value, add or edit, and is matched as
            // exact markup.
            Assert.Contains("<span id=\"lblhead\">" + heading + "</span>", admin.GetText(G + path));
        }

        [Fact]
        public void AddedGuildIsListedUnapproved()
        {
            // The creator is posted as a new user's id, yet the list row must show the user's
            // name; a successful save redirects to the guild list.
            string name = Site.Unique("公会"), user = Site.Unique("u");
            HttpResponseMessage response = admin.Submit(G + "AddGh.aspx", "txtGname", name, "txtGCreateUserID", NewUser(user).ToString(), "txtGlevel", "2",
                "txtGmoney", "9.5", "txtBloc", "一团", "btnSave", "保存");
            Assert.Equal(G + "GHManage.aspx", Location(response));
            string row = Row(admin.GetText(G + "GHManage.aspx"), name);
            Assert.Contains(user, row);
            Assert.Contains("未审核", row);
            // Exactly one stored guild must carry the posted name together with money 9.5 and the
            // posted bloc.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM ZL_Game_Gh WHERE Gname=@n AND Gmoney=9.5 AND bloc='一团'", "@n", name));
        }

        [Fact]
        public void TickedGuildsAreApproved()
        {
            // Two unapproved guilds are seeded but only a is ticked, so b shows that Button2
            // approves only ticked rows. The page that is checked is the postback response, not a
            // fresh load.
            string a = Site.Unique("公会"), b = Site.Unique("公会");
            NewGuild(a);
            NewGuild(b);
            string page = Browser.Text(Tick(G + "GHManage.aspx", "Button2", a));
            Assert.Contains("已审核", Row(page, a));
            Assert.Contains("未审核", Row(page, b));
        }

        [Fact]
        public void EditedGuildKeepsItsApproval()
        {
            string name = Site.Unique("公会");
            // The guild is seeded with GCheck 1. The rename posts only the name, and the row must
            // still read as approved afterwards.
            int id = NewGuild(name, 1);
            // The Edit link must redirect to UpdateGH.aspx with the guild's id, and that page
            // fills the name box.
            Assert.Equal(G + "UpdateGH.aspx?id=" + id, Location(Command(G + "GHManage.aspx", name, "Edit")));
            Assert.Contains("value=\"" + name + "\"", admin.GetText(G + "UpdateGH.aspx?id=" + id));
            admin.Submit(G + "UpdateGH.aspx?id=" + id, "txtGname", name + "新", "btnUpdate", "保存");
            Assert.Contains("已审核", Row(admin.GetText(G + "GHManage.aspx"), name + "新"));
        }

        [Fact]
        public void GuildListPagesByTen()
        {
            // Eleven new guilds make sure there are at least two pages. pages is the count rounded
            // up to tens: with 23 guilds, (23 + 9) / 10 = 3.
            for (int i = 0; i < 11; i++)
                NewGuild(Site.Unique("页"));
            int count = Count("SELECT COUNT(*) FROM ZL_Game_Gh"), pages = (count + 9) / 10;
            string first = admin.GetText(G + "GHManage.aspx");
            Assert.Contains("<span id=\"Count\">" + count + "</span>", first);
            Assert.Contains("<span id=\"PageCount\">" + pages + "</span>", first);
            // The first page holds one header row plus ten data rows, so 11 <tr> tags.
            Assert.Equal(1 + 10, Regex.Matches(first, "<tr>").Count);
            // Currentpage is zero-based, so the last page is pages - 1. It holds count - 10 *
            // (pages - 1) data rows, for example 23 - 20 = 3, plus the header.
            string last = admin.GetText(G + "GHManage.aspx?Currentpage=" + (pages - 1));
            Assert.Equal(1 + count - 10 * (pages - 1), Regex.Matches(last, "<tr>").Count);
            // The last page links back to page 0, with the href written unquoted.
            Assert.Contains("<a href=GHManage.aspx?Currentpage=0>首页</a>", last);
        }

        [Fact]
        public void AddedGuildUserIsListed()
        {
            // The highest id is taken first, 0 when the table is empty thanks to IFNULL, so the
            // row added by posting the bare form shows up as a larger MAX(ID).
            int before = Count("SELECT IFNULL(MAX(ID), 0) FROM ZL_Game_GHUser");
            Assert.Equal(HttpStatusCode.OK, admin.Submit(G + "AddGHUser.aspx?type=add", "btnSave", "保存").StatusCode);
            int id = Count("SELECT MAX(ID) FROM ZL_Game_GHUser");
            Assert.True(id > before);
            // The new row is found by its id cell, since the posted form gives it no other known
            // text.
            Assert.NotNull(Row(admin.GetText(G + "GHUserManage.aspx"), "<td>" + id + "</td>"));
        }

        [Fact]
        public void GuildUserEditOpensItsForm()
        {
            string user = Site.Unique("u"), guild = Site.Unique("公会");
            // The guild-user row links a new user and a new guild by id; the list row found by the
            // user's name must also show the guild's name.
            int id = Seed("INSERT INTO ZL_Game_GHUser (UID, GID) VALUES (@u, @g)", "@u", NewUser(user), "@g", NewGuild(guild));
            Assert.Contains(guild, Row(admin.GetText(G + "GHUserManage.aspx"), user));
            string edit = G + "AddGHUser.aspx?type=edit&ID=" + id;
            // This page's edit command is lower case, and it redirects to AddGHUser.aspx in edit
            // mode with the row id.
            Assert.Equal(edit, Location(Command(G + "GHUserManage.aspx", user, "edit")));
            string page = admin.GetText(edit);
            Assert.Contains("<span id=\"lblhead\">修改公会用户</span>", page);
            Assert.Contains("<span id=\"lblID\">" + id + "</span>", page);
            // The cancel button redirects back to the list.
            Assert.Equal(G + "GHUserManage.aspx", Location(admin.Submit(edit, "btnCancel", "返回")));
        }

        [Fact]
        public void GameClassIsAddedAndRenamed()
        {
            string name = Site.Unique("类");
            // Adding redirects to the class list, whose row must show group id 2 in a cell of its
            // own.
            Assert.Equal(G + "GameClassManage.aspx", Location(admin.Submit(G + "AddGameClass.aspx", "txtGClassName", name, "txtGroupID", "2", "btnSave", "保存")));
            Assert.Contains("<td>2</td>", Row(admin.GetText(G + "GameClassManage.aspx"), name));
            // The class's GCID is read back by name to build the expected edit URL.
            int id = Count("SELECT GCID FROM ZL_Game_Class WHERE GClassName=@n", "@n", name);
            Assert.Equal(G + "UpdateGameClass.aspx?id=" + id, Location(Command(G + "GameClassManage.aspx", name, "Edit")));
            Assert.Contains("value=\"" + name + "\"", admin.GetText(G + "UpdateGameClass.aspx?id=" + id));
            // Renames and regroups in one post; the row found under the new name must show group
            // 3.
            admin.Submit(G + "UpdateGameClass.aspx?id=" + id, "txtGClassName", name + "新", "txtGroupID", "3", "btnSave", "保存");
            Assert.Contains("<td>3</td>", Row(admin.GetText(G + "GameClassManage.aspx"), name + "新"));
        }

        [Fact]
        public void GameClassSearchListsMatchingNames()
        {
            string magic = Site.Unique("魔"), sword = Site.Unique("剑");
            Seed("INSERT INTO ZL_Game_Class (GClassName) VALUES (@a), (@b)", "@a", magic, "@b", sword);
            // The first five characters of magic's name are searched; the row named sword must not
            // match them.
            string page = Browser.Text(admin.Submit(G + "GameClassManage.aspx", "txtSearchGameClass", magic.Substring(0, 5), "Button1", "搜索"));
            Assert.NotNull(Row(page, magic));
            Assert.Null(Row(page, sword));
        }

        [Theory]
        [InlineData("GameClassManage.aspx", "txtSearchGameClass", "ZL_Game_Class", "GClassName")]
        [InlineData("OfficeManage.aspx", "txtSearchClass", "ZL_Game_Office", "Permissions")]
        public void EmptySearchLeavesTheList(string path, string box, string table, string column)
        {
            // On both search pages, an empty search box must leave the seeded row in the list.
            string text = SeedRow(table, column);
            string page = Browser.Text(admin.Submit(G + path, box, "", "Button1", "搜索"));
            Assert.NotNull(Row(page, text));
        }

        [Fact]
        public void OfficeShowsItsUserAndGuildAndKeepsThemOnEdit()
        {
            string user = Site.Unique("u"), guild = Site.Unique("公会");
            // The office is posted with a guild id and a user id, and the list row found by the
            // user's name must show the guild's name.
            HttpResponseMessage added = admin.Submit(G + "AddOffice.aspx", "txtGid", NewGuild(guild).ToString(), "txtOClass", "1", "txtOlevel", "2",
                "txtOUserID", NewUser(user).ToString(), "txtPermissions", "全部", "btnSave", "保存");
            Assert.Equal(G + "OfficeManage.aspx", Location(added));
            Assert.Contains(guild, Row(admin.GetText(G + "OfficeManage.aspx"), user));
            // The office row holds only the user id, so its Oid is found by joining to the user's
            // name.
            int id = Count("SELECT Oid FROM ZL_Game_Office o JOIN ZL_User u ON u.UserID=o.OUserID WHERE u.UserName=@n", "@n", user);
            Assert.Equal(G + "EditOffice.aspx?id=" + id, Location(Command(G + "OfficeManage.aspx", user, "Edit")));
            string edit = admin.GetText(G + "EditOffice.aspx?id=" + id);
            Assert.Contains("value=\"" + user + "\"", edit);
            Assert.Contains("value=\"" + guild + "\"", edit);
            // The edit post sends no guild or user, yet the row must still show the guild, with
            // the level changed to 7.
            admin.Submit(G + "EditOffice.aspx?id=" + id, "txtOClass", "1", "txtOlevel", "7", "txtPermissions", "全部", "btnEdit", "保存");
            string row = Row(admin.GetText(G + "OfficeManage.aspx"), user);
            Assert.Contains("<td>7</td>", row);
            Assert.Contains(guild, row);
        }

        [Fact]
        public void OfficeSearchFindsByGuildName()
        {
            string a = Site.Unique("公会"), b = Site.Unique("公会");
            // Each of the two offices is put in a new guild of its own. Searching the office list
            // by a's guild name must show a's row and not b's.
            Seed("INSERT INTO ZL_Game_Office (Gid) VALUES (@a), (@b)", "@a", NewGuild(a), "@b", NewGuild(b));
            string page = Browser.Text(admin.Submit(G + "OfficeManage.aspx", "txtSearchClass", a, "Button1", "搜索"));
            Assert.NotNull(Row(page, a));
            Assert.Null(Row(page, b));
        }

        [Theory]
        [InlineData("GHManage.aspx", "ZL_Game_Gh", "Gname", "Del")]
        [InlineData("GHUserManage.aspx", "ZL_Game_GHUser", "UID", "del")]
        [InlineData("GameClassManage.aspx", "ZL_Game_Class", "GClassName", "Del")]
        [InlineData("OfficeManage.aspx", "ZL_Game_Office", "Permissions", "Del")]
        [InlineData("MeetingManage.aspx", "ZL_Game_Meeting", "Title", "Del")]
        [InlineData("MeetRecordManage.aspx", "ZL_Game_MeetRecord", "UserID", "Del")]
        [InlineData("VoteManage.aspx", "ZL_Game_Vote", "Vtitle", "Del")]
        [InlineData("SpaceLogManage.aspx", "ZL_Game_SpaceLog", "LTitle", "Del")]
        [InlineData("Disprove.aspx", "ZL_Game_Feedback", "ArticleTitle", "Del")]
        [InlineData("SkinsManage.aspx", "ZL_Game_Skins", "SName", "Del")]
        [InlineData("SkinTypeManage.aspx", "ZL_Game_SkinsClass", "ClassName", "Del")]
        [InlineData("GameRegisterManage.aspx", "ZL_Game_Register", "GuildName", "Del")]
        [InlineData("Caller.aspx", "ZL_Game_Log", "Content", "Del")]
        public void RowIsListedAndItsDeleteRemovesIt(string path, string table, string column, string command)
        {
            // Each list page must show the seeded row, and clicking that row's delete link, whose
            // command name differs in case on the guild-user page, must remove it.
            string text = SeedRow(table, column);
            Assert.NotNull(Row(admin.GetText(G + path), text));
            Command(G + path, text, command);
            Assert.Null(Row(admin.GetText(G + path), text));
        }

        [Theory]
        [InlineData("GHManage.aspx", "ZL_Game_Gh", "Gname", "Del")]
        [InlineData("GHUserManage.aspx", "ZL_Game_GHUser", "UID", "del")]
        [InlineData("GameClassManage.aspx", "ZL_Game_Class", "GClassName", "Del")]
        [InlineData("MeetingManage.aspx", "ZL_Game_Meeting", "Title", "Del")]
        [InlineData("VoteManage.aspx", "ZL_Game_Vote", "Vtitle", "Del")]
        [InlineData("SpaceLogManage.aspx", "ZL_Game_SpaceLog", "LTitle", "Del")]
        [InlineData("Disprove.aspx", "ZL_Game_Feedback", "ArticleTitle", "Del")]
        [InlineData("SkinsManage.aspx", "ZL_Game_Skins", "SName", "Del")]
        [InlineData("SkinTypeManage.aspx", "ZL_Game_SkinsClass", "ClassName", "Del")]
        [InlineData("GameRegisterManage.aspx", "ZL_Game_Register", "GuildName", "Del")]
        [InlineData("MeetRecordManage.aspx", "ZL_Game_MeetRecord", "UserID", "Del")]
        [InlineData("Caller.aspx", "ZL_Game_Log", "Content", "Del")]
        public void SignedOutDeleteGoesToTheLoginAndKeepsTheRow(string path, string table, string column, string command)
        {
            // The admin's page is posted back from a fresh, signed-out browser. The post must
            // answer 302 Found, and the admin's list must still show the row.
            string text = SeedRow(table, column);
            Assert.Equal(HttpStatusCode.Found, Command(G + path, text, command, new Browser()).StatusCode);
            Assert.NotNull(Row(admin.GetText(G + path), text));
        }

        [Theory]
        [InlineData("GHManage.aspx", "Button1", "ZL_Game_Gh", "Gname")]
        [InlineData("GHUserManage.aspx", "delSelect", "ZL_Game_GHUser", "UID")]
        [InlineData("GameClassManage.aspx", "Button2", "ZL_Game_Class", "GClassName")]
        [InlineData("OfficeManage.aspx", "Button2", "ZL_Game_Office", "Permissions")]
        [InlineData("MeetingManage.aspx", "Button2", "ZL_Game_Meeting", "Title")]
        [InlineData("MeetRecordManage.aspx", "Button1", "ZL_Game_MeetRecord", "UserID")]
        [InlineData("VoteManage.aspx", "Button1", "ZL_Game_Vote", "Vtitle")]
        [InlineData("SpaceLogManage.aspx", "Button1", "ZL_Game_SpaceLog", "LTitle")]
        [InlineData("SkinsManage.aspx", "Button1", "ZL_Game_Skins", "SName")]
        [InlineData("SkinTypeManage.aspx", "Button1", "ZL_Game_SkinsClass", "ClassName")]
        [InlineData("GameRegisterManage.aspx", "Button2", "ZL_Game_Register", "GuildName")]
        public void TickedRowsAreDeleted(string path, string button, string table, string column)
        {
            // Three rows are seeded and two are ticked, so the third shows that only ticked rows
            // go. The delete-ticked button has a different name on different pages.
            string a = SeedRow(table, column), b = SeedRow(table, column), kept = SeedRow(table, column);
            Tick(G + path, button, a, b);
            string page = admin.GetText(G + path);
            Assert.Null(Row(page, a));
            Assert.Null(Row(page, b));
            Assert.NotNull(Row(page, kept));
        }

        [Theory]
        [InlineData("GameTemplateManage.aspx", "ZL_Game_Template", "TemplateName")]
        [InlineData("GameTemplateGroupManage.aspx", "ZL_Game_TemplateGroup", "GroupName")]
        public void SeededRowIsListed(string path, string table, string column)
        {
            // These two list pages are checked only for showing a seeded row.
            string text = SeedRow(table, column);
            Assert.NotNull(Row(admin.GetText(G + path), text));
        }

        [Fact]
        public void VoteViewShowsTheVote()
        {
            string title = Site.Unique("投票"), guild = Site.Unique("公会");
            // The vote's options are stored pipe-separated and must show as stored. The expiry is
            // stored in SQL form and must appear as the page renders it, with slashes and without
            // leading zeros.
            int id = Seed("INSERT INTO ZL_Game_Vote (Gid, Vtitle, VConfig, ExpiredTime) VALUES (@g, @t, '赞成|反对', '2030-01-02 03:04:05')", "@g", NewGuild(guild), "@t", title);
            // The View link must redirect to ViewVote.aspx with the vote's id.
            Assert.Equal(G + "ViewVote.aspx?id=" + id, Location(Command(G + "VoteManage.aspx", title, "View")));
            string page = admin.GetText(G + "ViewVote.aspx?id=" + id);
            foreach (string shown in new[] { title, guild, "赞成|反对", "2030/1/2 3:04:05" })
                Assert.Contains(shown, page);
        }

        [Fact]
        public void VoteRecordShowsVoteMeetingGuildAndUser()
        {
            string title = Site.Unique("投票"), guild = Site.Unique("公会"), user = Site.Unique("u");
            // The record ties a vote, a meeting and a user together. The guild is reachable only
            // through the meeting's Gid, yet the row found by the vote title must show the guild's
            // and the user's names.
            int vote = Seed("INSERT INTO ZL_Game_Vote (Vtitle) VALUES (@t)", "@t", title);
            int meeting = Seed("INSERT INTO ZL_Game_Meeting (Gid) VALUES (@g)", "@g", NewGuild(guild));
            Seed("INSERT INTO ZL_Game_VoteRecord (Vid, Mid, Uid) VALUES (@v, @m, @u)", "@v", vote, "@m", meeting, "@u", NewUser(user));
            string row = Row(admin.GetText(G + "GameVoteRecordManage.aspx"), title);
            Assert.Contains(guild, row);
            Assert.Contains(user, row);
        }

        [Fact]
        public void SpaceLogViewShowsTheLog()
        {
            string title = Site.Unique("日志"), user = Site.Unique("u");
            // The view command is lower case on this page. The view page must show the title, the
            // content, the LogType 3 within a label and the user's name in place of the stored
            // UserID.
            int id = Seed("INSERT INTO ZL_Game_SpaceLog (UserID, LTitle, Lcontent, LogType) VALUES (@u, @t, '今日出征', 3)", "@u", NewUser(user), "@t", title);
            Assert.Equal(G + "ViewSpaceLog.aspx?id=" + id, Location(Command(G + "SpaceLogManage.aspx", title, "view")));
            string page = admin.GetText(G + "ViewSpaceLog.aspx?id=" + id);
            foreach (string shown in new[] { title, "今日出征", "类型：3", user })
                Assert.Contains(shown, page);
        }

        [Fact]
        public void FeedbackIsViewedAndEdited()
        {
            string title = Site.Unique("反馈"), guild = Site.Unique("公会"), user = Site.Unique("u");
            // A new feedback row lists as unreviewed. Its detail page must show the title, type
            // and explanation, plus the guild's and user's names in place of the stored ids.
            int id = Seed("INSERT INTO ZL_Game_Feedback (Gid, Uid, ArticleTitle, FeedbackType, Explanin) VALUES (@g, @u, @t, '投诉', '刷屏')",
                "@g", NewGuild(guild), "@u", NewUser(user), "@t", title);
            Assert.Contains("未审核", Row(admin.GetText(G + "Disprove.aspx"), title));
            Assert.Equal(G + "DisproveDetail.aspx?Did=" + id, Location(Command(G + "Disprove.aspx", title, "View")));
            string detail = admin.GetText(G + "DisproveDetail.aspx?Did=" + id);
            foreach (string shown in new[] { title, "投诉", "刷屏", guild, user })
                Assert.Contains(shown, detail);
            string edit = G + "EditDisprove.aspx?id=" + id;
            Assert.Equal(edit, Location(Command(G + "Disprove.aspx", title, "Edit")));
            // The edit page preselects the stored type in the type list.
            Assert.Contains("<option selected=\"selected\" value=\"投诉\">", admin.GetText(edit));
            // Saving posts a new title, type and text and redirects to the list, where the renamed
            // row must show the new type.
            Assert.Equal(G + "Disprove.aspx", Location(admin.Submit(edit, "txtariteTitle", title + "新", "DrType", "建议", "txtText", "改", "btnDisprove", "保存")));
            Assert.Contains("建议", Row(admin.GetText(G + "Disprove.aspx"), title + "新"));
            // The save must leave Uid pointing at the same user, which is checked by joining to
            // the user's name.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM ZL_Game_Feedback f JOIN ZL_User u ON u.UserID=f.Uid WHERE FeedbackId=@id AND u.UserName=@u", "@id", id, "@u", user));
        }

        [Fact]
        public void SkinEditShowsTheSkinAndItsGameClass()
        {
            string name = Site.Unique("风格"), gameClass = Site.Unique("类");
            // The skin's GroupID holds a game class id. Its edit page must show the skin's name
            // and the class's name in inputs, and the stored SCount text.
            int classId = Seed("INSERT INTO ZL_Game_Class (GClassName) VALUES (@c)", "@c", gameClass);
            int id = Seed("INSERT INTO ZL_Game_Skins (SName, GroupID, SCount) VALUES (@n, @c, 'body{}')", "@n", name, "@c", classId);
            Assert.Equal(G + "EditSkins.aspx?id=" + id, Location(Command(G + "SkinsManage.aspx", name, "Edit")));
            string page = admin.GetText(G + "EditSkins.aspx?id=" + id);
            foreach (string shown in new[] { "value=\"" + name + "\"", "value=\"" + gameClass + "\"", "body{}" })
                Assert.Contains(shown, page);
        }
    }
}

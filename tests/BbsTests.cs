/*
 * Drives the forum admin pages under /manage/BBS/. Rows are seeded directly into ZL_BBS_Users,
 * ZL_BBS_Roles and ZL_BBS_Ranks through Site.Scalar, and the pages are then fetched or posted with
 * the Browser that Browser.Admin returns. Results are checked in the redirect Location and in the
 * tables. ClickInRow finds a user's row on AdminUser.aspx and replays the postback of one of its
 * link buttons, as a click would.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The forum console pages under /manage/BBS/.</summary>
    public class BbsTests
    {
        private static int NewBbsUser(string name)
        {
            // Role id 1 and the title 旧头衔 are seeded here, and the view test then looks for that
            // title in the page.
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_BBS_Users (UserName, UserRoleID, UserTitle) VALUES (@n, 1, '旧头衔'); SELECT LAST_INSERT_ID();", "@n", name));
        }

        private static int NewRole()
        {
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_BBS_Roles (Name) VALUES (@n); SELECT LAST_INSERT_ID();", "@n", Site.Unique("角色")));
        }

        /// <summary>Clicks the given command's link in the AdminUser row of the named user.</summary>
        private static HttpResponseMessage ClickInRow(Browser admin, string name, string command)
        {
            // Matches the row whose cell is exactly the name; the (?!</tr>) guard keeps the match
            // from starting in an earlier row and running into this one.
            string row = Regex.Match(admin.GetText("/manage/BBS/AdminUser.aspx"), "<tr>(?:(?!</tr>).)*<td>" + name + "</td>.*?</tr>", RegexOptions.Singleline).Value;
            // The postback target is the first argument of __doPostBack, HTML-encoded with &#39;,
            // and must end in the command name, so LnkSel and LnkDelete pick different links in
            // the same row.
            string target = Regex.Match(row, "__doPostBack\\(&#39;([^&]+" + command + ")&#39;").Groups[1].Value;
            return admin.Submit("/manage/BBS/AdminUser.aspx", "__EVENTTARGET", target);
        }

        [Fact]
        public void AdminListsBbsUsersAndViewsOne()
        {
            string name = Site.Unique("bbs");
            int id = NewBbsUser(name);
            Browser admin = Browser.Admin();
            HttpResponseMessage response = ClickInRow(admin, name, "LnkSel");
            // The Location may include /manage/BBS/, so that prefix is stripped before comparing.
            Assert.Equal("UserEdit.aspx?type=sel&UserID=" + id, response.Headers.Location.OriginalString.Replace("/manage/BBS/", ""));
            string page = admin.GetText("/manage/BBS/UserEdit.aspx?type=sel&UserID=" + id);
            Assert.Contains("查看用户详细资料", page);
            Assert.Contains("<span id=\"lblName\">" + name + "</span>", page);
            Assert.Contains("value=\"旧头衔\"", page);
        }

        [Fact]
        public void EditSavesTheChosenRoleAndKeepsTheName()
        {
            string name = Site.Unique("bbs");
            int id = NewBbsUser(name), role = NewRole();
            Browser admin = Browser.Admin();
            Assert.EndsWith("UserEdit.aspx?type=edit&UserID=" + id, ClickInRow(admin, name, "LnkModify").Headers.Location.OriginalString);
            HttpResponseMessage response = admin.Submit("/manage/BBS/UserEdit.aspx?type=edit&UserID=" + id,
                "DropUser", role.ToString(), "UserTitle", "新头衔", "Button3", "保存修改");
            Assert.EndsWith("AdminUser.aspx", response.Headers.Location.OriginalString);
            // CONCAT folds the three columns into one value such as "name|新头衔|5", so one assertion
            // checks that the name stayed and the title and role changed.
            Assert.Equal(name + "|新头衔|" + role, Site.Scalar("SELECT CONCAT(UserName, '|', UserTitle, '|', UserRoleID) FROM ZL_BBS_Users WHERE UserID=@id", "@id", id));
        }

        [Fact]
        public void DeleteAdminAndDeluserRemoveTheUser()
        {
            string name = Site.Unique("bbs");
            int listed = NewBbsUser(name), other = NewBbsUser(Site.Unique("bbs"));
            Browser admin = Browser.Admin();
            Assert.EndsWith("AdminUser.aspx", ClickInRow(admin, name, "LnkDelete").Headers.Location.OriginalString);
            // deluser is reached by a plain GET with the UserID, unlike the listed user, which is
            // deleted through the row's link.
            Assert.EndsWith("AdminUser.aspx", admin.Get("/manage/BBS/UserEdit.aspx?type=deluser&UserID=" + other).Headers.Location.OriginalString);
            // Both ids are counted at once, so the test passes only if both deletions took effect.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_BBS_Users WHERE UserID IN (@a, @b)", "@a", listed, "@b", other));
        }

        [Fact]
        public void AllRolesAddsARole()
        {
            string name = Site.Unique("版主");
            Browser admin = Browser.Admin();
            Assert.EndsWith("AllRoles.aspx", admin.Submit("/manage/BBS/AllRoles.aspx", "TextBox1", name, "Button3", "添加角色").Headers.Location.OriginalString);
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_BBS_Roles WHERE Name=@n", "@n", name));
            Assert.Contains(name, admin.GetText("/manage/BBS/AllRoles.aspx"));
        }

        [Fact]
        public void RankIsAddedThenEdited()
        {
            string name = Site.Unique("新手");
            int role = NewRole();
            Browser admin = Browser.Admin();
            HttpResponseMessage response = admin.Submit("/manage/BBS/UserRankAdd.aspx?type=add",
                "DropDownList1", role.ToString(), "PostingCountMin", "100", "RankName", name, "Button1", "保存");
            Assert.EndsWith("serRank.aspx", response.Headers.Location.OriginalString);
            // The rank is found by name, role and minimum count together, so a match proves all
            // three were saved.
            int rank = Convert.ToInt32(Site.Scalar("SELECT RankID FROM ZL_BBS_Ranks WHERE RankName=@n AND RoleID=@r AND PostingCountMin=100", "@n", name, "@r", role));

            string edit = "/manage/BBS/UserRankAdd.aspx?type=edit&RankID=" + rank;
            string page = admin.GetText(edit);
            Assert.Contains("value=\"" + name + "\"", page);
            // The edit page must preselect the role the rank was saved with.
            Assert.Contains("<option selected=\"selected\" value=\"" + role + "\">", page);
            // The role is not posted in this edit, so only the name and count are checked
            // afterwards.
            admin.Submit(edit, "PostingCountMin", "200", "RankName", name + "改", "Button1", "保存");
            Assert.Equal(name + "改|200", Site.Scalar("SELECT CONCAT(RankName, '|', PostingCountMin) FROM ZL_BBS_Ranks WHERE RankID=@id", "@id", rank));
        }

        [Theory]
        [InlineData("/manage/BBS/AdminUser.aspx")]
        [InlineData("/manage/BBS/UserEdit.aspx?type=sel&UserID=1")]
        [InlineData("/manage/BBS/UserRankAdd.aspx?type=add")]
        public void AdminPagesWithoutSignInGoToTheConsoleLogin(string path)
        {
            // A fresh Browser has no sign-in cookie, so each page must answer with a 302 to the
            // console login.
            HttpResponseMessage response = new Browser().Get(path);
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/ManageSite/Login.aspx", response.Headers.Location.OriginalString);
        }
    }
}

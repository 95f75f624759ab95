/*
 * Tests the member area's friend groups and top controls, the console's manufacturer list, and
 * sign-in redirects for signed-out visitors. Pages are driven through Browser, and rows are read
 * or seeded with Site.Scalar. GroupName reads one group's name by id and returns null once the row
 * is gone, which the delete test relies on.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    public class UserAreaTests
    {
        private static object GroupName(int id)
        {
            return Site.Scalar("SELECT GroupName FROM ZL_UserFriendGroup WHERE ID=@id", "@id", id);
        }

        [Fact]
        public void UserAddsAndRenamesAFriendGroup()
        {
            Browser user = Browser.NewUser();
            HttpResponseMessage added = user.Submit("/User/UserFriend/FriendGroupAdd.aspx", "Nametxt", "朋友", "EBtnSubmit", "保存");
            Assert.Equal("/User/UserFriend/FriendGroup.aspx", added.Headers.Location.OriginalString);
            // A group added through the form is stored as a normal group (BlackGroup 0) with
            // OrderID 20.
            int id = Convert.ToInt32(Site.Scalar("SELECT ID FROM ZL_UserFriendGroup WHERE UserID=@u AND GroupName='朋友' AND BlackGroup=0 AND OrderID=20", "@u", user.UserID));
            Assert.Contains("<td>朋友</td>", user.GetText("/User/UserFriend/FriendGroup.aspx"));

            Assert.Contains("value=\"朋友\"", user.GetText("/User/UserFriend/FriendGroupAdd.aspx?id=" + id));
            // The same page with an id edits that group instead of adding a new one.
            user.Submit("/User/UserFriend/FriendGroupAdd.aspx?id=" + id, "Nametxt", "同学", "EBtnSubmit", "保存");
            Assert.Equal("同学", GroupName(id));
        }

        [Fact]
        public void DeletingAFriendGroupRemovesOnlyThatRow()
        {
            Browser user = Browser.NewUser();
            int keep = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_UserFriendGroup (UserID, GroupName, BlackGroup, OrderID) VALUES (@u, '留下', 0, 20); SELECT LAST_INSERT_ID();", "@u", user.UserID));
            int gone = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_UserFriendGroup (UserID, GroupName, BlackGroup, OrderID) VALUES (@u, '删掉', 0, 20); SELECT LAST_INSERT_ID();", "@u", user.UserID));
            string page = user.GetText("/User/UserFriend/FriendGroup.aspx");
            // Finds the postback target of the LinkButton2 in the row whose cell is 删掉. The quotes
            // are HTML-encoded as &#39;, and the lazy match spans lines, so it takes the first
            // such link after that cell.
            string target = Regex.Match(page, "<td>删掉</td>.*?__doPostBack\\(&#39;([^&]+LinkButton2)&#39;", RegexOptions.Singleline).Groups[1].Value;
            // Posting only __EVENTTARGET is enough to fire that link's postback.
            string after = Browser.Text(user.Submit("/User/UserFriend/FriendGroup.aspx", "__EVENTTARGET", target));
            Assert.Null(GroupName(gone));
            Assert.Equal("留下", GroupName(keep));
            Assert.DoesNotContain("<td>删掉</td>", after);
        }

        [Fact]
        public void UserAreaTopControlsShowTheSiteAndUserName()
        {
            Browser user = Browser.NewUser();
            string page = user.GetText("/User/UserFriend/FriendGroup.aspx");
            Assert.Contains("<span id=\"WebUserControlTop2_LblSiteName\">易维门户</span>", page);
            Assert.Contains("<span id=\"WebUserControlTop2_LblUserName\">" + user.UserName + "</span>", page);
            Assert.Contains("href=\"/User/PrintServer/ImageList.aspx\"", page);
        }

        [Fact]
        public void ProducerlistListsAndPagesTheManufacturers()
        {
            string name = Site.Unique("厂商");
            // Tops the table up to at least 21 manufacturers so that the list has more than one
            // page of 20.
            while (Convert.ToInt32(Site.Scalar("SELECT COUNT(*) FROM ZL_Manufacturers")) < 21)
                Site.Scalar("INSERT INTO ZL_Manufacturers (Producername, CreateTime) VALUES (@n, NOW())", "@n", Site.Unique("厂商"));
            Site.Scalar("INSERT INTO ZL_Manufacturers (Producername, CreateTime) VALUES (@n, NOW())", "@n", name);
            int count = Convert.ToInt32(Site.Scalar("SELECT COUNT(*) FROM ZL_Manufacturers"));
            // Only an administrator reaches the page; a member goes to the console sign-in.
            Assert.Equal("/ManageSite/Login.aspx", Browser.NewUser().Get("/manage/Shop/Producerlist.aspx").Headers.Location.OriginalString);
            Browser admin = Browser.Admin();
            string page = admin.GetText("/manage/Shop/Producerlist.aspx");
            // The first page lists exactly 20 entries, counted by their SelectProducer links.
            Assert.Equal(20, Regex.Matches(page, "SelectProducer\\(this").Count);
            // The last page number is (count + 19) / 20; for 41 rows that is 60 / 20 = 3. The
            // newest name is expected on that page.
            Assert.Contains(">" + name + "</a>", admin.GetText("/manage/Shop/Producerlist.aspx?p=" + (count + 19) / 20));
            Assert.Contains("共 " + count + " 个", page);
            Assert.Contains("页次：1/" + (count + 19) / 20 + "页", page);
            Assert.DoesNotContain("没有厂商", page);
        }

        [Theory]
        [InlineData("/User/UserFriend/FriendGroup.aspx")]
        [InlineData("/User/UserFriend/FriendGroupAdd.aspx")]
        [InlineData("/User/PrintServer/ImageList.aspx")]
        public void SignedOutVisitorGoesToTheSignIn(string path)
        {
            HttpResponseMessage response = new Browser().Get(path);
            // A signed-out visitor gets a 302 redirect to the member sign-in page, carrying a
            // ReturnUrl.
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.StartsWith("/User/Login.aspx?ReturnUrl=", response.Headers.Location.OriginalString);
        }
    }
}

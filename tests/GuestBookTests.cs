/*
 * Drives the guestbook and OA pages of a running site over HTTP and checks them against rows
 * written or read directly in the database. Each test seeds its own categories and messages
 * through NewCate and NewMessage, with Site.Unique names so that rows from earlier runs or other
 * tests cannot satisfy or upset the assertions. Pages are then fetched or posted with Browser,
 * either anonymously or signed in as a newly inserted member. The response text, the redirect or
 * the stored UserID is then compared with what was seeded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The guestbook (/BBS/) and the OA pages.</summary>
    public class GuestBookTests
    {
        /// <summary>
        /// Inserts a category and returns its new id. LAST_INSERT_ID reads the insert's own
        /// connection because Site.Scalar runs both statements in one command. The posting test
        /// sets needLog to 1 for a category that requires sign-in.
        /// </summary>
        private static int NewCate(int needLog, out string name)
        {
            name = Site.Unique("类");
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_GuestBookCate (CateName, NeedLog) VALUES (@n, @l); SELECT LAST_INSERT_ID();", "@n", name, "@l", needLog));
        }

        /// <summary>
        /// Stores the message body as the title plus a fixed suffix, so a page can be searched for
        /// the body by title. A parentId of 0 makes a top-level message and a message id makes a
        /// reply. A userId of 0 matches what anonymous posts are stored with in the posting test.
        /// </summary>
        private static int NewMessage(int cateId, string title, int parentId = 0, int userId = 0)
        {
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_GuestBook (CateID, ParentID, UserID, Title, TContent) VALUES (@c, @p, @u, @t, CONCAT(@t, '的内容')); SELECT LAST_INSERT_ID();",
                "@c", cateId, "@p", parentId, "@u", userId, "@t", title));
        }

        [Fact]
        public void ListsCategoriesAndTheMessagesOfOne()
        {
            string cateName, otherName;
            int cate = NewCate(0, out cateName), other = NewCate(0, out otherName);
            string mine = Site.Unique("t"), theirs = Site.Unique("t");
            NewMessage(cate, mine);
            NewMessage(other, theirs);
            // Both the list page and the leave-word page must link the new category by its id and
            // its name.
            foreach (string path in new[] { "/BBS/Default.aspx", "/BBS/leaveword.aspx" })
                Assert.Contains("<a href=\"Default.aspx?CateID=" + cate + "\">" + cateName + "</a>", new Browser().GetText(path));
            // Filtering by CateID shows the current category's name and its own message, but not
            // the message of the other category created above.
            string page = new Browser().GetText("/BBS/Default.aspx?CateID=" + cate);
            Assert.Contains("<b>当前分类：</b>" + cateName, page);
            Assert.Contains(mine, page);
            Assert.DoesNotContain(theirs, page);
        }

        /// <summary>
        /// Each row gives the category's NeedLog, whether the visitor is signed in, the title
        /// posted, and whether a top-level message must be stored. For example, the second row
        /// posts anonymously to a sign-in-only category and expects nothing saved, and the last row
        /// shows that an empty title is refused even where no sign-in is needed.
        /// </summary>
        [Theory]
        [InlineData(0, false, "title", true)]
        [InlineData(1, false, "title", false)]
        [InlineData(1, true, "title", true)]
        [InlineData(0, false, "", false)]
        public void PostingAMessageFollowsTheCategoryAndTheTitleRule(int needLog, bool signedIn, string title, bool saved)
        {
            string cateName;
            int cate = NewCate(needLog, out cateName);
            Browser browser = signedIn ? Browser.NewUser() : new Browser();
            string path = "/BBS/Default.aspx?CateID=" + cate;
            HttpResponseMessage response = browser.Submit(path, "TxtTTitle", title, "TxtTContent", "内容", "EBtnSubmit", "发表留言");
            // The category starts empty, so a null result (no row) means nothing was saved.
            object userId = Site.Scalar("SELECT UserID FROM ZL_GuestBook WHERE CateID=@c AND ParentID=0", "@c", cate);
            if (saved)
            {
                // A saved post answers with a redirect back to the same category's list instead of
                // a page, because Browser does not follow redirects.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/BBS/Default.aspx?CateID=" + cate, response.Headers.Location.OriginalString);
                // Anonymous posts are stored with UserID 0, and signed-in posts with the member's
                // id.
                Assert.Equal(signedIn ? browser.UserID : 0, userId);
            }
            else
            {
                Assert.Null(userId);
                // Only the sign-in-only category answers with the script that alerts and sends the
                // visitor to the login page. The empty-title case checks only that nothing was
                // stored.
                if (needLog == 1)
                    Assert.Contains("alert('登陆后才能发表留言！');location.href='/User/Login.aspx';", Browser.Text(response));
            }
        }

        [Fact]
        public void SearchByTitleListsOnlyTheMatchesNewestFirst()
        {
            string cateName, word = Site.Unique("w");
            int cate = NewCate(0, out cateName);
            string first = word + "一", second = word + "二", other = Site.Unique("t");
            NewMessage(cate, first);
            NewMessage(cate, second);
            NewMessage(cate, other);
            // The search is posted from the default list with no category. Both titles sharing the
            // unique word must appear, and the unrelated title must not.
            string page = Browser.Text(new Browser().Submit("/BBS/Default.aspx", "txtName", word, "Button1", "搜索"));
            Assert.DoesNotContain(other, page);
            // The message inserted later must come first. If it is missing, IndexOf gives -1 and
            // the first clause fails; if the earlier one is missing, its -1 makes the second
            // clause fail.
            Assert.True(page.IndexOf(second) >= 0 && page.IndexOf(second) < page.IndexOf(first));
        }

        [Fact]
        public void ShowsAMessageWithItsRepliesAndTakesAReplyFromASignedInUser()
        {
            string cateName;
            int cate = NewCate(0, out cateName);
            Browser user = Browser.NewUser();
            string title = Site.Unique("t");
            int gid = NewMessage(cate, title);
            // A reply is a row whose ParentID is the message id. Giving it the member's id lets
            // the page show the replier's name.
            NewMessage(cate, "", gid, user.UserID);
            string path = "/BBS/GuestShow.aspx?GID=" + gid;
            string page = new Browser().GetText(path);
            Assert.Contains(title + "的内容", page);
            Assert.Contains(user.UserName, page);

            // An anonymous reply only gets the sign-in message, so the count below finds exactly
            // one reply from the member.
            Assert.Contains("登陆后才能发表留言！", Browser.Text(new Browser().Submit(path, "TxtContents", "匿名回复", "Button1", "回复")));
            HttpResponseMessage response = user.Submit(path, "TxtContents", "我的回复", "Button1", "回复");
            Assert.EndsWith("GuestShow.aspx?GID=" + gid, response.Headers.Location.OriginalString);
            // COUNT(*) comes back from MySQL as a long, hence 1L.
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_GuestBook WHERE ParentID=@g AND CateID=@c AND UserID=@u AND TContent='我的回复'", "@g", gid, "@c", cate, "@u", user.UserID));
            Assert.Contains("我的回复", new Browser().GetText(path));
        }

        /// <summary>
        /// A missing, zero or non-numeric GID gives the bad-id message. 2000000000 fits in an int,
        /// so it passes that check and reaches the lookup, where no row gives the not-found
        /// message.
        /// </summary>
        [Theory]
        [InlineData("", "留言ID不正确！")]
        [InlineData("?GID=0", "留言ID不正确！")]
        [InlineData("?GID=abc", "留言ID不正确！")]
        [InlineData("?GID=2000000000", "留言信息不存在！")]
        public void ShowingABadOrUnknownIdGivesItsMessage(string query, string message)
        {
            Assert.Contains(message, new Browser().GetText("/BBS/GuestShow.aspx" + query));
        }

        /// <summary>
        /// Each OA page must answer 200 and contain one marker from its markup. The last row is a
        /// management page that must point to /OA/index.aspx.
        /// </summary>
        [Theory]
        [InlineData("/OA/index.aspx", "src=\"manage/zo/Main.aspx\"")]
        [InlineData("/OA/manage/zo/Left.aspx", "href=\"Main.aspx\"")]
        [InlineData("/OA/manage/zo/middle.aspx", "id=\"form1\"")]
        [InlineData("/OA/manage/zo/Main.aspx", "<span id=\"Version\">")]
        [InlineData("/manage/Office/manage/Z_index.aspx", "/OA/index.aspx")]
        public void OaPagesServe(string path, string part)
        {
            HttpResponseMessage response = new Browser().Get(path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains(part, Browser.Text(response));
        }
    }
}

/*
 * Tests the WAP console, the public WAP pages and the template-driven /wap/ pages over HTTP.
 * Helpers insert nodes, articles and users directly, and the tests then drive pages as an admin or
 * as an anonymous browser. NewUser gives each user a points balance for the paid-article test. The
 * spID tests join the user name and Md5Secret with an underscore. The template test renames a file
 * under Template/Wap and restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The WAP console (/manage/WAP/), the WAP site (/Wap/) and its template pages (/wap/).</summary>
    public class WapTests
    {
        private const string Md5Secret = "5dba6284fe6f4b615694a6ec08e46428"; // MD5("secret123")

        private static int NewNode(string name, int parent = 0)
        {
            // Every node inserted here gets Depth 1, whatever its parent.
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_WapNode (NodeName, PNodeid, Depth) VALUES (@n, @p, 1); SELECT LAST_INSERT_ID();", "@n", name, "@p", parent));
        }

        private static int NewArticle(int node, string title, string content = "内容", int limit = 1, int points = 0, int rate = 1)
        {
            // limit is quoted because it is a reserved word in MySQL. The tests use limit 2 for
            // members-only and limit 3 for paid articles. rate 2 is the type that the column
            // list's type=2 shows.
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_WapArticle (Nodeid, title, content, `limit`, Points, rate, addTime) VALUES (@n, @t, @c, @l, @p, @r, NOW()); SELECT LAST_INSERT_ID();",
                "@n", node, "@t", title, "@c", content, "@l", limit, "@p", points, "@r", rate));
        }

        private static string NewUser(int points)
        {
            string name = Site.Unique("w");
            // UserPoint is the balance that a paid article charges.
            Site.Scalar("INSERT INTO ZL_User (UserName, UserPwd, RegTime, UserPoint) VALUES (@n, MD5('secret123'), NOW(), @p)", "@n", name, "@p", points);
            return name;
        }

        private static object NodeId(string name)
        {
            return Site.Scalar("SELECT N_ID FROM ZL_WapNode WHERE NodeName=@n", "@n", name);
        }

        [Fact]
        public void ConsoleAddsEditsAndDeletesNodes()
        {
            // A signed-out visitor is redirected away from the console.
            Assert.Equal(HttpStatusCode.Found, new Browser().Get("/manage/WAP/WapNodeManage.aspx").StatusCode);
            Browser admin = Browser.Admin();
            string name = Site.Unique("新闻"), child = Site.Unique("国内");
            Assert.Contains("alert('添加成功!')", Browser.Text(admin.Submit("/manage/WAP/AddWapNode.aspx?PNodeid=0", "tx_nodename", name, "RadioButtonList1", "1", "Button1", "保存")));
            int id = Convert.ToInt32(NodeId(name));
            admin.Submit("/manage/WAP/AddWapNode.aspx?PNodeid=" + id, "tx_nodename", child, "RadioButtonList1", "1", "Button1", "保存");
            // A node added under a parent is stored one level deeper, so here Depth is 2.
            Assert.Equal(2, Site.Scalar("SELECT Depth FROM ZL_WapNode WHERE NodeName=@n AND PNodeid=@p", "@n", child, "@p", id));
            Assert.Contains("SetNodeOrder.aspx?ParentID=" + id + "\">节点排序", admin.GetText("/manage/WAP/WapNodeManage.aspx"));

            string renamed = Site.Unique("要闻");
            Assert.Contains("alert('更新成功!')", Browser.Text(admin.Submit("/manage/WAP/AddWapNode.aspx?menu=edit&NodeID=" + id, "tx_nodename", renamed, "RadioButtonList1", "1", "Button1", "保存")));
            Assert.Contains(renamed, admin.GetText("/manage/WAP/WapNodeManage.aspx"));

            admin.GetText("/manage/WAP/WapNodeManage.aspx?menu=delete&NodeID=" + NodeId(child));
            Assert.Null(NodeId(child));
            int other = NewNode(Site.Unique("n"));
            string listing = admin.GetText("/manage/WAP/WapNodeManage.aspx");
            // An anonymous post of a batch delete is redirected, and the rows are left in place.
            Assert.Equal(HttpStatusCode.Found, new Browser().SubmitPage("/manage/WAP/WapNodeManage.aspx", listing, "Item", id + "," + other, "Button3", "批量删除").StatusCode);
            // Without any ticked Item the page still answers 200.
            Assert.Equal(HttpStatusCode.OK, admin.Submit("/manage/WAP/WapNodeManage.aspx", "Button3", "批量删除").StatusCode);
            Assert.Contains("alert('批量删除成功!')", Browser.Text(admin.Submit("/manage/WAP/WapNodeManage.aspx", "Item", id + "," + other, "Button3", "批量删除")));
            Assert.Null(Site.Scalar("SELECT N_ID FROM ZL_WapNode WHERE N_ID IN (@a, @b)", "@a", id, "@b", other));
        }

        [Theory]
        [InlineData("/manage/WAP/AddWapNode.aspx")]
        [InlineData("/manage/WAP/WapOrder.aspx")]
        [InlineData("/manage/WAP/AddWapContent.aspx")]
        [InlineData("/manage/WAP/WapArticleManage.aspx")]
        [InlineData("/Wap/WapColumnList.aspx")]
        [InlineData("/Wap/WapReg.aspx")]
        public void PagesWithoutTheirIdAreRefused(string path)
        {
            // Each page reached without its id answers with the 非法操作 list, even for an admin.
            Assert.Contains("<ul>非法操作</ul>", Browser.Admin().GetText(path));
        }

        [Fact]
        public void TreeLinksTheHomeLayoutAndEachNode()
        {
            Browser admin = Browser.Admin();
            int node = NewNode(Site.Unique("n"));
            string tree = admin.GetText("/manage/WAP/WapTree.aspx");
            Assert.Contains("href=\"../wap/manageOrder.aspx?nodeid=0\" target=\"main_right\" style=\"text-decoration:none;\">首页</a>", tree);
            Assert.Contains("href=\"manageOrder.aspx?nodeid=" + node + "\"", tree);
            Assert.Equal(HttpStatusCode.OK, admin.Get("/manage/wap/manageOrder.aspx?nodeid=0").StatusCode);
        }

        [Fact]
        public void HomeLayoutEntryIsAddedShownEditedAndDeleted()
        {
            Browser admin = Browser.Admin();
            string nodeName = Site.Unique("n"), more = Site.Unique("导航"), prefix = Site.Unique("栏目") + ":";
            int node = NewNode(nodeName);
            // Adds a home-layout entry that points to the node. The listing then shows it as 栏目 at
            // 顶部, and the WAP index shows the prefix before a link to that node.
            Assert.Contains("alert('添加成功!')", Browser.Text(admin.Submit("/manage/WAP/WapOrder.aspx?nodeid=0", "RadioButtonList3", "1", "DropDownList1", node.ToString(),
                "RadioButtonList2", "1", "TextBox3", more, "tx_info", prefix, "RadioButtonList1", "1", "Button1", "保存")));
            int oid = Convert.ToInt32(Site.Scalar("SELECT O_ID FROM ZL_WapOrder WHERE OMore=@m", "@m", more));
            Assert.Contains("<td>" + more + "</td><td>栏目</td><td>顶部</td>", admin.GetText("/manage/WAP/manageOrder.aspx?nodeid=0"));
            Assert.Contains(prefix + "<a href=\"WapColumnList.aspx?nodeid=" + node + "\">" + nodeName + "</a><br/>", new Browser().GetText("/Wap/index.aspx"));

            // TextBox2 carries the new order, which is stored as OrderID 7.
            Assert.Contains("alert('更新成功!')", Browser.Text(admin.Submit("/manage/WAP/WapOrder.aspx?menu=edit&oid=" + oid + "&nodeid=0", "RadioButtonList3", "1",
                "RadioButtonList2", "1", "RadioButtonList1", "1", "TextBox2", "7", "Button1", "保存")));
            Assert.Equal(7, Site.Scalar("SELECT OrderID FROM ZL_WapOrder WHERE O_ID=@o", "@o", oid));
            admin.GetText("/manage/WAP/manageOrder.aspx?menu=del&oid=" + oid + "&nodeid=0");
            Assert.Null(Site.Scalar("SELECT O_ID FROM ZL_WapOrder WHERE O_ID=@o", "@o", oid));
        }

        [Fact]
        public void ArticleIsAddedListedEditedAndDeleted()
        {
            Browser admin = Browser.Admin();
            int node = NewNode(Site.Unique("n"));
            string title = Site.Unique("测试");
            Assert.Contains("alert('添加成功!')", Browser.Text(admin.Submit("/manage/WAP/AddWapContent.aspx?nodeid=" + node, "TextBox5", title, "RadioButtonList1", "1",
                "RadioButtonList2", "2", "CheckBox1", "on", "tx_info", "正文", "Button1", "保存")));
            string list = admin.GetText("/manage/WAP/WapArticleManage.aspx?nodeid=" + node);
            // The ticked checkbox and rate 2 show in the list as a red 是 and a red 推荐.
            Assert.Contains("<td>" + title + "</td><td><span style=\"color:Red;\">是</span></td><td><span style=\"color:Red;\">推荐</span></td>", list);

            int aid = Convert.ToInt32(Site.Scalar("SELECT A_ID FROM ZL_WapArticle WHERE title=@t", "@t", title));
            Assert.Contains("alert('更新成功!')", Browser.Text(admin.Submit("/manage/WAP/AddWapContent.aspx?menu=edit&aid=" + aid + "&nodeid=" + node,
                "TextBox5", title + "改", "RadioButtonList1", "1", "RadioButtonList2", "3", "Button1", "保存")));
            Assert.Equal(3, Site.Scalar("SELECT rate FROM ZL_WapArticle WHERE title=@t", "@t", title + "改"));
            admin.GetText("/manage/WAP/WapArticleManage.aspx?menu=del&aid=" + aid + "&nodeid=" + node);
            Assert.Null(Site.Scalar("SELECT A_ID FROM ZL_WapArticle WHERE A_ID=@a", "@a", aid));
        }

        [Fact]
        public void ArticleBatchDeleteRemovesEveryTickedArticle()
        {
            Browser admin = Browser.Admin();
            int node = NewNode(Site.Unique("n"));
            int a = NewArticle(node, Site.Unique("t")), b = NewArticle(node, Site.Unique("t"));
            string path = "/manage/WAP/WapArticleManage.aspx?nodeid=" + node;
            // Pressing batch delete with nothing ticked is refused with a message.
            Assert.Contains("alert('批量删除失败!请选择您要删除的数据')", Browser.Text(admin.Submit(path, "Button3", "批量删除")));
            Assert.Contains("alert('批量删除成功！')", Browser.Text(admin.Submit(path, "Item", a + "," + b, "Button3", "批量删除")));
            // COUNT(*) comes back as a long, hence 0L.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_WapArticle WHERE Nodeid=@n", "@n", node));
        }

        [Theory]
        [InlineData("/manage/WAP/WapArticleManage.aspx", "INSERT INTO ZL_WapArticle (Nodeid, title, rate) VALUES (@n, 't', 1)")]
        [InlineData("/manage/WAP/manageOrder.aspx", "INSERT INTO ZL_WapOrder (MainNode, UbbType, Postion, OMore) VALUES (@n, 3, 1, 'o')")]
        public void ConsolePagerKeepsTheNode(string path, string insert)
        {
            int node = NewNode(Site.Unique("n"));
            // 13 rows are enough for the list to show a 下一页 link.
            for (int i = 0; i < 13; i++)
                Site.Scalar(insert, "@n", node);
            Browser admin = Browser.Admin();
            // The link's href is a query string that is appended to the page path, so page 2 must
            // still carry the node id.
            string next = Regex.Match(admin.GetText(path + "?nodeid=" + node), "<a href=(\\S+)>下一页</a>").Groups[1].Value;
            Assert.Contains("<span id=\"Nowpage\">2</span>", admin.GetText(path + next));
        }

        [Fact]
        public void FileUpSavesAnImageAndRefusesOtherFiles()
        {
            Browser admin = Browser.Admin();
            string path = "/manage/WAP/WapFileUp.aspx?CID=tx_info&ftype=1";
            // Each upload fetches the form again to copy its hidden fields. A null file name
            // leaves out the file part.
            Func<string, string> upload = file =>
            {
                string page = admin.GetText(path);
                MultipartFormDataContent content = new MultipartFormDataContent();
                foreach (string field in new[] { "__VIEWSTATE", "__EVENTVALIDATION", "HdnCID", "HdnType" })
                    content.Add(new StringContent(Regex.Match(page, "name=\"" + field + "\" id=\"\\w+\" value=\"([^\"]*)\"").Groups[1].Value), field);
                content.Add(new StringContent("上传"), "BtnUpload");
                if (file != null)
                    content.Add(new ByteArrayContent(new byte[] { 71, 73, 70 }), "FupFile", file);
                return Browser.Text(admin.Post(path, content));
            };
            // The saved path is /UploadFiles/Wap/ followed by the year and the unpadded month. For
            // month 3, for example, the folder is the year followed by 3.
            Match saved = Regex.Match(upload("a.jpg"), "\\+\"\\[img\\](/UploadFiles/Wap/" + DateTime.Now.Year + DateTime.Now.Month + "/\\d+\\.jpg)\\[/img\\]\"");
            Assert.True(saved.Success);
            Assert.True(File.Exists(Site.Root + saved.Groups[1].Value));
            Assert.Contains("parent.DealwithUploadErrMessage(\"上传的文件不是符合扩展名gif|jpg|png的文件\")", upload("a.exe"));
            Assert.Contains("parent.DealwithUploadErrMessage(\"请指定一个上传文件\")", upload(null));
            // The general mode saves a Flash file too, and links it for download.
            path = "/manage/WAP/WapFileUp.aspx?CID=tx_info&ftype=0";
            // With ftype=0 the reply wraps the file in a [url] download link instead of an [img]
            // tag.
            saved = Regex.Match(upload("a.swf"), "\\[url=(/UploadFiles/Wap/" + DateTime.Now.Year + DateTime.Now.Month + "/\\d+\\.swf)\\]点击下载\\[/url\\]");
            Assert.True(File.Exists(Site.Root + saved.Groups[1].Value));
        }

        [Fact]
        public void ColumnListShowsTheNodesArticlesByType()
        {
            int node = NewNode(Site.Unique("n"));
            string title = Site.Unique("t");
            int aid = NewArticle(node, title, rate: 2);
            Assert.Contains("<a href=\"WapContent.aspx?aid=" + aid + "\">" + title + "</a>", new Browser().GetText("/Wap/WapColumnList.aspx?nodeid=" + node));
            // An empty CurrentPage still shows the first page.
            Assert.Contains(title, new Browser().GetText("/Wap/WapColumnList.aspx?nodeid=" + node + "&CurrentPage="));
            Assert.Contains(title, new Browser().GetText("/Wap/WapColumnList.aspx?type=2&nodeid=" + node));
            Assert.Contains("当前没有记录！", new Browser().GetText("/Wap/WapColumnList.aspx?type=3&nodeid=" + node));
        }

        [Fact]
        public void ContentIsShownIn340CharacterPages()
        {
            // The image tag is 29 characters, so the tag plus 311 甲 fills the first page's 340.
            // Then come 340 乙 and 120 丙, which makes 3 pages.
            string text = "[img]/UploadFiles/a.jpg[/img]" + new string('甲', 311) + new string('乙', 340) + new string('丙', 120);
            int aid = NewArticle(NewNode(Site.Unique("n")), "测试");
            Site.Scalar("UPDATE ZL_WapArticle SET content=@c WHERE A_ID=@a", "@c", text, "@a", aid);
            string first = new Browser().GetText("/Wap/WapContent.aspx?aid=" + aid);
            Assert.Contains("标题：测试<br/>", first);
            // The [img] markup is turned into an <img> tag when the page is shown.
            Assert.Contains("<img src=\"/UploadFiles/a.jpg\" alt=\"\"/>" + new string('甲', 311) + "<br/>", first);
            Assert.Contains("第1/3页", first);
            Assert.Contains("----------<br/>" + new string('乙', 340) + "<br/>", new Browser().GetText("/Wap/WapContent.aspx?aid=" + aid + "&page=2"));
        }

        [Fact]
        public void MembersOnlyArticleNeedsASignedInSpID()
        {
            int aid = NewArticle(NewNode(Site.Unique("n")), "会员", "会员正文", limit: 2);
            string user = NewUser(0);
            Assert.Contains("出错啦！您的权限不足，请先登陆", new Browser().GetText("/Wap/WapContent.aspx?aid=" + aid));
            // A spID whose hash part does not match is refused like no spID at all.
            Assert.Contains("出错啦！您的权限不足，请先登陆", new Browser().GetText("/Wap/WapContent.aspx?aid=" + aid + "&spID=" + user + "_bad"));
            Assert.Contains("会员正文", new Browser().GetText("/Wap/WapContent.aspx?aid=" + aid + "&spID=" + user + "_" + Md5Secret));
        }

        [Fact]
        public void PaidArticleChargesOnceAndRefusesTooFewPoints()
        {
            int aid = NewArticle(NewNode(Site.Unique("n")), "付费", "付费正文", limit: 3, points: 5);
            string rich = NewUser(10), poor = NewUser(2);
            string path = "/Wap/WapContent.aspx?aid=" + aid + "&spID=";
            // Without op=open the page only asks for the 5 points.
            Assert.Contains("此次阅读需消费5金币", new Browser().GetText(path + rich + "_" + Md5Secret));
            Assert.Contains("付费正文", new Browser().GetText(path + rich + "_" + Md5Secret + "&op=open"));
            // Opening the article twice charges once: the balance goes from 10 to 5, and
            // ZL_WapGolds holds one row.
            Assert.Contains("付费正文", new Browser().GetText(path + rich + "_" + Md5Secret + "&op=open"));
            Assert.Equal(5, Site.Scalar("SELECT UserPoint FROM ZL_User WHERE UserName=@n", "@n", rich));
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_WapGolds g JOIN ZL_User u ON u.UserID=g.userid WHERE u.UserName=@n AND g.TableID=@a", "@n", rich, "@a", aid));
            // With 2 points against a cost of 5 the article is refused, and the balance stays 2.
            Assert.Contains("出错啦！您的金币不足", new Browser().GetText(path + poor + "_" + Md5Secret + "&op=open"));
            Assert.Equal(2, Site.Scalar("SELECT UserPoint FROM ZL_User WHERE UserName=@n", "@n", poor));
        }

        [Theory]
        [InlineData("secret123", true)]
        [InlineData("wrong", false)]
        public void WapUserSignsInWithTheRightPassword(string password, bool signedIn)
        {
            string user = NewUser(0);
            Assert.Contains("<go href=\"WapUser.aspx\" method=\"post\"><postfield name=\"logname\" value=\"$(logname)\"/>", new Browser().GetText("/Wap/Waplogin.aspx"));
            string page = Browser.Text(new Browser().Post("/Wap/WapUser.aspx", new FormUrlEncodedContent(new Dictionary<string, string> {
                { "logname", user }, { "logpass", password } })));
            if (signedIn)
                Assert.Contains("欢迎您:" + user + "<br/>我的ID:", page);
            else
                Assert.Contains("抱歉," + user + " 用户名或密码不对", page);
            // The spID link appears only after a successful sign-in.
            Assert.Equal(signedIn, page.Contains("index.aspx?spID=" + user + "_" + Md5Secret));
        }

        [Fact]
        public void SearchFindsArticlesByTitle()
        {
            string word = Site.Unique("搜");
            int aid = NewArticle(NewNode(Site.Unique("n")), word + "测试");
            // The key is escaped because it holds non-ASCII text.
            string page = new Browser().GetText("/Wap/WapSerach.aspx?Sclass=article&key=" + Uri.EscapeDataString(word));
            Assert.Contains("<a href=\"WapContent.aspx?aid=" + aid + "\">" + word + "测试</a>", page);
            Assert.Contains(word + "测试", new Browser().GetText("/Wap/WapSerach.aspx?Sclass=article&key=" + Uri.EscapeDataString(word) + "&CurrentPage="));
            Assert.Contains("<go href=\"WapSerach.aspx\" method=\"get\">", page);
            Assert.Contains("当前没有记录！", new Browser().GetText("/Wap/WapSerach.aspx?Sclass=article&key=" + Site.Unique("z")));
        }

        [Fact]
        public void CommentIsAddedAndCounted()
        {
            string title = Site.Unique("内容");
            int id = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_CommonModel (Title) VALUES (@t); SELECT LAST_INSERT_ID();", "@t", title));
            Assert.Contains("评论总数：0 支持：0 反对：0", new Browser().GetText("/Wap/CommentFor.aspx?ID=" + id));
            HttpResponseMessage posted = new Browser().Post("/Wap/CommentFor.aspx", new FormUrlEncodedContent(new Dictionary<string, string> {
                { "HdnItemID", id.ToString() }, { "HdnTitle", title }, { "TxtContent", "好" }, { "DDLScores", "5" }, { "RBLPKs", "1" }, { "types", "post" } }));
            // After posting, the page redirects back to the item's comments, using a lowercase id.
            Assert.Equal("/Wap/CommentFor.aspx?id=" + id, posted.Headers.Location.OriginalString);
            string page = new Browser().GetText("/Wap/CommentFor.aspx?id=" + id);
            Assert.Contains("评论总数：1 支持：1 反对：0", page);
            Assert.Contains("评论人：匿名<br />", page);
            Assert.Contains("评论意见：我支持<br />好<br />", page);
            // Without an ID the page reports 内容ID错误.
            Assert.Contains("内容ID错误", new Browser().GetText("/Wap/CommentFor.aspx"));
        }

        [Fact]
        public void WapPagesAreSentAsWml()
        {
            // Every one of these pages is sent with the WML content type, including when the ids
            // given may match no row.
            foreach (string page in new[] { "index.aspx", "WapColumnList.aspx?nodeid=1", "WapContent.aspx?aid=1", "Waplogin.aspx", "WapUser.aspx", "WapSerach.aspx?Sclass=article&key=x", "WapReg.aspx?aid=1" })
                Assert.Equal("text/vnd.wap.wml", new Browser().Get("/Wap/" + page).Content.Headers.ContentType.MediaType);
        }

        [Fact]
        public void TemplatePagesRenderTheirTemplatesAsWml()
        {
            HttpResponseMessage index = new Browser().Get("/wap/Wap.aspx");
            Assert.Equal("text/vnd.wap.wml", index.Content.Headers.ContentType.MediaType);
            Assert.Contains("<card id=\"main\" title=\"易维门户\">\n<p>欢迎访问易维门户手机版<br/>", Browser.Text(index));
            Assert.Contains("<card id=\"main\" title=\"栏目列表 - 易维门户\">", new Browser().GetText("/wap/ColumnList.aspx"));
            string second = new Browser().GetText("/wap/Content.aspx?ItemID=1&page=2");
            // Page 2 is shown bold, and the link to page 1 has its & encoded as &amp;.
            Assert.Contains("<p>读者用页码链接翻到其他页，当前页的页码加粗显示。<br/>\n<a href=\"?ItemID=1&amp;page=1\">1</a><b>[2]</b><br/>", second);
            Assert.Contains("您访问的信息不存在", new Browser().GetText("/wap/Content.aspx"));

            string template = Path.Combine(Site.Root, "Template", "Wap", "ColumnList.html");
            // Moves the template aside to show that a missing template gives the not-found
            // message. The finally block puts it back even when the assertion fails.
            File.Move(template, template + ".off");
            try
            {
                Assert.Contains("您访问的信息不存在", new Browser().GetText("/wap/ColumnList.aspx"));
            }
            finally
            {
                File.Move(template + ".off", template);
            }
        }
    }
}

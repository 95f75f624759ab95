/*
 * Tests the game-master pages: settlements, a game's area list, adding an area, and the list of
 * paid but unsent orders. Each test uses a fresh user from Browser.NewUser whose UserID owns the
 * seeded rows. Rows come from GameOrder and Site.Scalar, and each test also seeds rows belonging
 * to another user, another state or another date, to prove the page filters them out.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The GM's pages: settlements, areas of a game, adding an area, paid orders not yet sent.</summary>
    public class GameAreaTests
    {
        /// <summary>
        /// BalTime is set daysAgo days before the database's current time, and the unique remark
        /// lets the page text be searched for this row.
        /// </summary>
        private static int Balance(int userId, string remark, int daysAgo)
        {
            return GameOrder.Insert("INSERT INTO GM_Balance (userID, payMoney, payCount, BalTime, payRemark) VALUES (@u, 10, 1, NOW() - INTERVAL @d DAY, @r)",
                "@u", userId, "@d", daysAgo, "@r", remark);
        }

        [Fact]
        public void ShowPayListListsMySettlementsOfTheDateRange()
        {
            Browser gm = Browser.NewUser();
            string recent = Site.Unique("r"), old = Site.Unique("o"), others = Site.Unique("x");
            Balance(gm.UserID, recent, 2);
            Balance(gm.UserID, old, 20);
            Balance(Browser.NewUser().UserID, others, 1);
            // The default view covers recent days: the 2-day-old row must appear and the
            // 20-day-old one must not.
            string lastWeek = gm.GetText("/manage/playgame/ShowPayList.aspx");
            Assert.Contains(recent, lastWeek);
            Assert.DoesNotContain(old, lastWeek);
            Assert.DoesNotContain(others, lastWeek);
            // The range from 30 to 10 days ago, in yyyy/M/d form, must catch only the 20-day-old
            // row.
            string range = Browser.Text(gm.Submit("/manage/playgame/ShowPayList.aspx", "txtStartTime", DateTime.Now.AddDays(-30).ToString("yyyy/M/d"),
                "txtEndTime", DateTime.Now.AddDays(-10).ToString("yyyy/M/d"), "Button1", "查询"));
            Assert.Contains(old, range);
            Assert.DoesNotContain(recent, range);
        }

        [Fact]
        public void AreaListListsMyAreasOfTheGameAndQueuesTheGamesSql()
        {
            Browser gm = Browser.NewUser();
            GameOrder mine = new GameOrder(1, gm.UserID);
            string others = Site.Unique("a");
            // An area of the same game owned by UserID + 1 must be hidden from this GM.
            GameOrder.Insert("INSERT INTO GM_Area (gID, GMID, areaName) VALUES (@g, @u, @n)", "@g", mine.GameID, "@u", gm.UserID + 1, "@n", others);
            string list = gm.GetText("/manage/playgame/AreaList.aspx?gID=" + mine.GameID);
            Assert.Contains(mine.Game, list);
            Assert.Contains(mine.Area, list);
            Assert.DoesNotContain(others, list);
            Assert.Contains("生成NPC", list);
            // The execute action queues the game's SQL for this area as a ZL_GmSql row with
            // IsExecute 0.
            Assert.Contains("alert('添加执行成功!')", gm.GetText("/manage/playgame/AreaList.aspx?menu=execute&id=" + mine.AreaID + "&gID=" + mine.GameID));
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a AND ExecuteSql='UPDATE npc SET open=1' AND IsExecute=0", "@a", mine.AreaID));
            // Once the queued SQL is marked executed, the list must show the success label instead
            // of the generate link.
            Site.Scalar("UPDATE ZL_GmSql SET IsExecute=1 WHERE ExecuteGid=@a", "@a", mine.AreaID);
            Assert.Contains("生成成功", gm.GetText("/manage/playgame/AreaList.aspx?gID=" + mine.GameID));
        }

        [Fact]
        public void AreaListDeleteRemovesTheArea()
        {
            Browser gm = Browser.NewUser();
            GameOrder mine = new GameOrder(1, gm.UserID);
            // The delete parameter removes the area before the list renders, so its name is
            // already gone from the response.
            Assert.DoesNotContain(mine.Area, gm.GetText("/manage/playgame/AreaList.aspx?delete=" + mine.AreaID + "&gID=" + mine.GameID));
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM GM_Area WHERE ID=@a", "@a", mine.AreaID));
        }

        [Fact]
        public void AddAreaAddsMyAreaAndGoesToTheAreaList()
        {
            Browser gm = Browser.NewUser();
            GameOrder game = new GameOrder(1, gm.UserID);
            string name = Site.Unique("a");
            // The form posts to the page outside /manage, and a successful add redirects to the
            // GM's area list for this game.
            HttpResponseMessage response = gm.Submit("/playgame/AddArea.aspx?ID=" + game.GameID, "areaName", name, "serverIP", "10.0.0.2", "commPort", "3306",
                "commPwd", "pw", "exchangeScale", "10", "coinName", "元宝", "Condition", "1", "PointMax", "500", "payOnline", "5", "moshou", "3", "zfk", "7", "sqlTxt", "UPDATE x", "submit", "添加");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/manage/playgame/AreaList.aspx?gID=" + game.GameID, response.Headers.Location.OriginalString);
            // Reward is stored as XML. The LIKE pattern's % wildcards skip the fields between szx,
            // which was not posted and so is empty, and zfk.
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM GM_Area WHERE areaName=@n AND gID=@g AND GMID=@u AND ExchangeScale=10 AND PointMax=500 AND `Condition`=1"
                + " AND Sqlstr='UPDATE x' AND Reward LIKE '<xml><payOnline>5</payOnline><szx></szx>%<zfk>7</zfk>%</xml>'", "@n", name, "@g", game.GameID, "@u", gm.UserID));
            Assert.Contains(name, gm.GetText(response.Headers.Location.OriginalString));
        }

        [Fact]
        public void PaymentPagerOpensTheChosenPageOfThisList()
        {
            // The random group is shared by the user and every order, which keeps other runs'
            // orders out of the list.
            int group = new Random().Next(100000, 999999);
            Browser gm = Browser.NewUser(group);
            for (int i = 0; i < 21; i++)
                new GameOrder(1, gm.UserID, group, "player", 1);
            // With 21 qualifying orders there is a second page. Choosing 2 in DropDownList1
            // answers with a redirect carrying Currentpage=2.
            Assert.Equal("/User/Payment.aspx?Currentpage=2", gm.Submit("/User/Payment.aspx", "DropDownList1", "2").Headers.Location.OriginalString);
        }

        [Fact]
        public void PaymentListsMyPaidUnsentOrdersWithItsFilters()
        {
            int group = new Random().Next(100000, 999999);
            Browser gm = Browser.NewUser(group);
            // a and b differ in game, player name and pay time, so each filter below can tell them
            // apart.
            GameOrder a = new GameOrder(1, gm.UserID, group, "alice", 1), b = new GameOrder(3, gm.UserID, group, "bob", 1);
            Site.Scalar("UPDATE GM_Pay SET PayTime='2020-01-10' WHERE paymentNum=@n", "@n", a.Num);
            Site.Scalar("UPDATE GM_Pay SET PayTime='2020-02-10' WHERE paymentNum=@n", "@n", b.Num);
            // unpaid is created without the last two arguments, sent is then marked IsSend=1, and
            // others belongs to UserID + 1. None of the three may appear in the list.
            GameOrder unpaid = new GameOrder(1, gm.UserID, group), sent = new GameOrder(1, gm.UserID, group, "player", 1), others = new GameOrder(1, gm.UserID + 1, group, "player", 1);
            Site.Scalar("UPDATE GM_Pay SET IsSend=1 WHERE paymentNum=@n", "@n", sent.Num);
            // Appends the search button to any filter fields before posting.
            Func<string[], string> search = fields => Browser.Text(gm.Submit("/User/Payment.aspx", fields.Concat(new[] { "search", "查询" }).ToArray()));
            string all = gm.GetText("/User/Payment.aspx");
            Assert.Contains(a.Num, all);
            Assert.Contains(b.Num, all);
            Assert.Contains("成功|未发送|未改库", all);
            foreach (GameOrder hidden in new[] { unpaid, sent, others })
                Assert.DoesNotContain(hidden.Num, all);
            // Each filter (area, player name, pay platform, a date range around a's pay time) must
            // keep a and drop b.
            foreach (string narrowed in new[] { search(new[] { "Area", a.AreaID.ToString() }), search(new[] { "GameNum", "alice" }),
                search(new[] { "payPlat", a.PlatID.ToString() }), search(new[] { "startDate", "2020-1-1", "endDate", "2020-1-31" }) })
            {
                Assert.Contains(a.Num, narrowed);
                Assert.DoesNotContain(b.Num, narrowed);
            }
            // A start date after the end date draws an alert, and the list comes back unfiltered
            // with both orders.
            string reversed = search(new[] { "startDate", "2020-1-31", "endDate", "2020-1-1" });
            Assert.Contains("alert('开始时间大于结束时间,请重新输入时间！')", reversed);
            Assert.Contains(a.Num, reversed);
            Assert.Contains(b.Num, reversed);
        }
    }
}

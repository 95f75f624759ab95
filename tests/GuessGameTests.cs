/*
 * Drives the guess-game pages end to end over HTTP and checks the results straight in the MySQL
 * tables and the config file. The helpers seed rows the pages then act on: a game of its own, a
 * game-money balance and bets, each under a unique name. That keeps tests from seeing each other's
 * data. IsOver moves through "0" when added, "1" when published, "3" when manage closes a game
 * past its close, and "2" when a result or cancel settles it. Tests that change
 * GuessGameConfig.config or pdo.config restore the saved text in finally blocks, because the pages
 * read those shared files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The guess game under /manage/GuessGame/: categories, games, bets, settling, game money and its forum sync.</summary>
    public class GuessGameTests
    {
        /// <summary>
        /// Console folder; each page path below is appended to it.
        /// </summary>
        private const string Dir = "/manage/GuessGame/";
        /// <summary>
        /// Shared config with MPup, MPdown and TimeSpan, read by the add, edit, bet and config
        /// pages; WithConfig swaps it per test.
        /// </summary>
        private static readonly string ConfigFile = Path.Combine(Site.Root, "config", "GuessGameConfig.config");

        /// <summary>A game of its own (match time = betting close, minutes from now), odds 1.5/2.5/2.5/1.5, lines 0.5 and 2.5.</summary>
        private static int Game(string isOver, int minutes, string score = "")
        {
            // Each game gets a fresh uniquely named category, so category-based listings never mix
            // games from different tests.
            int cate = Convert.ToInt32(Site.Scalar("INSERT INTO ZL_GuessGameCate (GuessCateName, GuessCateColor) VALUES (@n, '#ff0000'); SELECT LAST_INSERT_ID();", "@n", Site.Unique("c")));
            // matchTime and OverTime are both set to now plus the minutes, so a negative value
            // gives a game whose betting already closed; the score goes in as given.
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_GuessGame (matchType, matchTime, OverTime, firstTeam, secondTeam, firstReturn, secondReturn, bigPReturn, sPReturn, concedePoints, bsPoints, score, IsOver)"
                + " VALUES (@c, NOW() + INTERVAL @m MINUTE, NOW() + INTERVAL @m MINUTE, @a, @b, '1.5', '2.5', '2.5', '1.5', '0.5', '2.5', @s, @o); SELECT LAST_INSERT_ID();",
                "@c", cate.ToString(), "@m", minutes, "@a", Site.Unique("A"), "@b", Site.Unique("B"), "@s", score, "@o", isOver));
        }

        /// <summary>
        /// Seeds a game-money row under a fresh name with the given balance and returns the name.
        /// </summary>
        private static string Member(double money)
        {
            string name = Site.Unique("g");
            Site.Scalar("INSERT INTO ZL_GuessMP (username, MPNum) VALUES (@n, @m)", "@n", name, "@m", money);
            return name;
        }

        /// <summary>
        /// Inserts a bet directly, bypassing the page's checks; type 0 is the handicap line and
        /// type 1 the total line, team 0 or 1 is the side, and secondsAgo backdates betTime for
        /// ordering tests.
        /// </summary>
        private static void Bet(string name, int game, int type, int team, int money, int secondsAgo = 0)
        {
            Site.Scalar("INSERT INTO ZL_GuessBet (userName, betTime, betGameID, betType, betTeam, betMoney, betRemark) VALUES (@n, NOW() - INTERVAL @s SECOND, @g, @t, @e, @m, '')",
                "@n", name, "@s", secondsAgo, "@g", game, "@t", type, "@e", team, "@m", money);
        }

        /// <summary>
        /// Reads the stored balance, so a page's effect on money is checked in the table and not on
        /// screen.
        /// </summary>
        private static double Money(string name)
        {
            return Convert.ToDouble(Site.Scalar("SELECT MPNum FROM ZL_GuessMP WHERE username=@n", "@n", name));
        }

        /// <summary>
        /// The column text goes into the SQL verbatim, which lets callers pass expressions such as
        /// TIMESTAMPDIFF or CONCAT and compare one value.
        /// </summary>
        private static object Field(int game, string column)
        {
            return Site.Scalar("SELECT " + column + " FROM ZL_GuessGame WHERE ID=@id", "@id", game);
        }

        /// <summary>
        /// Saves the current file text, writes a config with only the three given values, runs the
        /// action and then writes the saved text back even if an assertion throws.
        /// </summary>
        private static void WithConfig(string mpUp, string mpDown, string timeSpan, Action action)
        {
            string saved = File.ReadAllText(ConfigFile);
            File.WriteAllText(ConfigFile, "<GuessGameConfig><MPup>" + mpUp + "</MPup><MPdown>" + mpDown + "</MPdown><TimeSpan>" + timeSpan + "</TimeSpan></GuessGameConfig>");
            try { action(); }
            finally { File.WriteAllText(ConfigFile, saved); }
        }

        /// <summary>Whether GuessGame.aspx lists the text on any of its pages.</summary>
        private static bool Listed(string text)
        {
            Browser browser = new Browser();
            string page = browser.GetText(Dir + "GuessGame.aspx");
            // The page count comes from the PageSize span; paging stops as soon as the text is
            // found, and a single page skips the loop.
            int pages = int.Parse(Regex.Match(page, "id=\"PageSize\">(\\d+)<").Groups[1].Value);
            for (int i = 2; !page.Contains(text) && i <= pages; i++)
                page = browser.GetText(Dir + "GuessGame.aspx?CurrentPage=" + i);
            return page.Contains(text);
        }

        [Fact]
        public void CategoryIsAddedEditedListedAndDeleted()
        {
            // Runs the full category life cycle in one admin session: add, open for edit, change,
            // list, delete.
            Browser browser = Browser.Admin();
            string name = Site.Unique("分类");
            Assert.Contains("添加竞猜游戏分类", browser.GetText(Dir + "GuessGameCate.aspx"));
            // A successful add answers with a redirect to the category manager instead of a page.
            Assert.Equal("/manage/GuessGame/GuessGameCateManage.aspx", browser.Submit(Dir + "GuessGameCate.aspx", "txtGameCate", name, "txtGameColor", "#00ff00", "txtOrder", "0", "btnAdd", "添加").Headers.Location.OriginalString);
            // The new ID is looked up by the unique name so the edit and delete steps below aim
            // only at this row.
            int id = Convert.ToInt32(Site.Scalar("SELECT ID FROM ZL_GuessGameCate WHERE GuessCateName=@n", "@n", name));
            Assert.Contains("修改竞猜游戏分类", browser.GetText(Dir + "GuessGameCate.aspx?cateID=" + id));
            browser.Submit(Dir + "GuessGameCate.aspx?cateID=" + id, "txtGameCate", name + "改", "txtGameColor", "#0000ff", "txtOrder", "0", "btnAdd", "修改");
            // Matching on both ID and the changed name proves the edit kept the row and rewrote
            // its name and color.
            Assert.Equal("#0000ff", Site.Scalar("SELECT GuessCateColor FROM ZL_GuessGameCate WHERE ID=@id AND GuessCateName=@n", "@id", id, "@n", name + "改"));
            Assert.Contains(name + "改", browser.GetText(Dir + "GuessGameCateManage.aspx"));
            // Deleting through the manager's del query returns the list, which must no longer
            // carry the name; the next line proves the row is gone.
            Assert.DoesNotContain(name, browser.GetText(Dir + "GuessGameCateManage.aspx?del=" + id));
            Assert.Null(Site.Scalar("SELECT ID FROM ZL_GuessGameCate WHERE ID=@id", "@id", id));
        }

        [Theory]
        [InlineData("GuessGameAdd.aspx")]
        [InlineData("GuessGameManage.aspx")]
        [InlineData("GuessGameEdite.aspx?matchID=1")]
        [InlineData("GuessGameResult.aspx?matchID=1")]
        [InlineData("GuessGameCancel.aspx?CancelID=1")]
        [InlineData("GuessGameMP.aspx?UserName=x")]
        [InlineData("GuessGameCate.aspx")]
        [InlineData("GuessGameCateManage.aspx")]
        [InlineData("GuessGameConfig.aspx")]
        public void ConsolePagesWithoutSignInGoToTheLogin(string page)
        {
            // Every console page, whatever its query, must redirect an anonymous visitor to the
            // manage-site login.
            Assert.Equal("/ManageSite/Login.aspx", new Browser().Get(Dir + page).Headers.Location.OriginalString);
        }

        [Fact]
        public void AddedGameIsUnpublishedAndClosesTheConfiguredMinutesAfterTheMatch()
        {
            string team = Site.Unique("主队");
            // The throwaway game only supplies an existing category ID for the form.
            int cate = Convert.ToInt32(Field(Game("2", 0), "matchType"));
            WithConfig("500", "100", "15", () =>
                Assert.Equal(HttpStatusCode.Found, Browser.Admin().Submit(Dir + "GuessGameAdd.aspx", "matchType", cate.ToString(), "txtGameTime", DateTime.Now.AddDays(1).ToString("yyyy/M/d H:mm:ss"),
                    "txtFirstTeam", team, "txtFirstReturn", "1.5", "txtSecondTeam", "客队", "txtSecondReturn", "2.5", "txtConcedePoints", "0.5", "txtBSPoints", "2.5",
                    "txtBPReturn", "2.5", "txtSPReturn", "1.5", "EBtnSubmit", "添加").StatusCode));
            // A game added through the form is stored unpublished.
            Assert.Equal("0", Site.Scalar("SELECT IsOver FROM ZL_GuessGame WHERE firstTeam=@t", "@t", team));
            // OverTime is the typed match time plus the config TimeSpan, here 15 minutes.
            Assert.Equal(15L, Site.Scalar("SELECT TIMESTAMPDIFF(MINUTE, matchTime, OverTime) FROM ZL_GuessGame WHERE firstTeam=@t", "@t", team));
        }

        [Fact]
        public void EditChangesAnUnpublishedGameAndRecomputesItsClose()
        {
            // Unpublished game whose close is 60 minutes after its match time.
            int game = Game("0", 60);
            string team = Site.Unique("新队");
            WithConfig("500", "100", "10", () =>
                Browser.Admin().Submit(Dir + "GuessGameEdite.aspx?matchID=" + game, "matchType", Field(game, "matchType").ToString(), "txtGameTime", "2030/1/2 3:04:05",
                    "txtFirstTeam", team, "txtFirstReturn", "1.8", "txtSecondTeam", "客队", "txtSecondReturn", "2.5", "txtConcedePoints", "1.5", "txtBSPoints", "2.5",
                    "txtBPReturn", "2.5", "txtSPReturn", "1.5", "EBtnSubmit", "修改"));
            // The new first team, its odds 1.8 and handicap 1.5 are stored as posted.
            Assert.Equal(team + " 1.8 1.5", Field(game, "CONCAT_WS(' ', firstTeam, firstReturn, concedePoints)"));
            // Saving recomputes the close from the config in force then, 10 minutes, not the 0 the
            // seed used.
            Assert.Equal(10L, Field(game, "TIMESTAMPDIFF(MINUTE, matchTime, OverTime)"));
            // The typed time, written as year/month/day, is parsed into matchTime.
            Assert.Equal(new DateTime(2030, 1, 2, 3, 4, 5), Field(game, "matchTime"));
        }

        [Fact]
        public void PublishedGameIsListedUntilBettingClosesThenManageClosesIt()
        {
            int game = Game("0", 60);
            string team = Field(game, "firstTeam").ToString();
            Browser admin = Browser.Admin();
            // Opening the manager with PublishID publishes that game, which sets IsOver to "1".
            admin.GetText(Dir + "GuessGameManage.aspx?PublishID=" + game);
            Assert.Equal("1", Field(game, "IsOver"));
            Assert.True(Listed(team));
            // Moves the close into the past, after which a plain visit to the manager marks the
            // game closed ("3") and the public list drops it.
            Site.Scalar("UPDATE ZL_GuessGame SET OverTime = NOW() - INTERVAL 1 MINUTE WHERE ID=@id", "@id", game);
            admin.GetText(Dir + "GuessGameManage.aspx");
            Assert.Equal("3", Field(game, "IsOver"));
            Assert.False(Listed(team));
        }

        [Fact]
        public void BetTakesTheStakeOnceASideWhileTheMoneyLasts()
        {
            // Published game open for another hour; the user starts with 1000.
            int game = Game("1", 60);
            Browser user = Browser.NewUser();
            Site.Scalar("INSERT INTO ZL_GuessMP (username, MPNum) VALUES (@n, 1000)", "@n", user.UserName);
            string first = Dir + "GuessGameBet.aspx?ID=" + game + "&team=0&point=0";
            // Limits 500 and 100 bound the stake choices the bet page offers.
            WithConfig("500", "100", "0", () =>
            {
                // Stakes run down from MPup to MPdown in steps of 50, giving nine options.
                Assert.Equal("500 450 400 350 300 250 200 150 100", string.Join(" ", Regex.Matches(user.GetText(first), "<option[^>]*>(\\d+)</option>").Cast<Match>().Select(m => m.Groups[1].Value)));
                // A post without the image button only recomputes the expected win: 200 at odds
                // 1.5 gives 300 back, so 100 profit, and nothing is stored.
                Assert.Contains("<span id=\"MoneyReturn\">100</span>", Browser.Text(user.Submit(first, "BetMoney", "200")));
                // The image button's coordinates place the bet, so the stake of 200 leaves 800.
                Assert.Contains("alert('投注成功！')", Browser.Text(user.Submit(first, "BetMoney", "200", "ImageButton2.x", "1", "ImageButton2.y", "1")));
                Assert.Equal(800.0, Money(user.UserName));
                // Team and point select the side; a second bet on the side already taken is
                // refused whatever the stake.
                Assert.Contains("alert('对不起，不能重复投注！')", Browser.Text(user.Submit(first, "BetMoney", "100", "ImageButton2.x", "1", "ImageButton2.y", "1")));
                Assert.Contains("alert('投注成功！')", Browser.Text(user.Submit(Dir + "GuessGameBet.aspx?ID=" + game + "&team=1&point=0", "BetMoney", "500", "ImageButton2.x", "1", "ImageButton2.y", "1")));
                // The other team's side takes 500, leaving 300, so a further 500 on the total line
                // is refused for lack of money.
                Assert.Contains("alert('您没有足够的余额！')", Browser.Text(user.Submit(Dir + "GuessGameBet.aspx?ID=" + game + "&team=0&point=1", "BetMoney", "500", "ImageButton2.x", "1", "ImageButton2.y", "1")));
            });
            Assert.Equal(300.0, Money(user.UserName));
            // Only the two accepted bets exist, shown as stake, betType (from point) and betTeam
            // (from team).
            Assert.Equal("200 0 0,500 0 1", Site.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', betMoney, betType, betTeam) ORDER BY ID) FROM ZL_GuessBet WHERE betGameID=@g AND userName=@n", "@g", game, "@n", user.UserName));
        }

        [Theory]
        [InlineData("2", 60)]
        [InlineData("3", -1)]
        [InlineData("1", -1)]
        public void BetOnAClosedGameIsRefused(string isOver, int minutes)
        {
            // A settled game is refused even with an hour left, and both closed and published
            // games are refused once their close is past.
            Assert.Contains("alert('对不起，投注已经结束！')", Browser.NewUser().GetText(Dir + "GuessGameBet.aspx?team=0&point=0&ID=" + Game(isOver, minutes)));
        }

        [Fact]
        public void BetWithoutSignInGoesToTheUserLogin()
        {
            // The bet page sends an anonymous visitor to the user login with a return address, not
            // to the console login.
            Assert.StartsWith("/User/Login.aspx?ReturnUrl=", new Browser().Get(Dir + "GuessGameBet.aspx?ID=1&team=0&point=0").Headers.Location.OriginalString);
        }

        [Theory]
        [InlineData("1", "2", "50 -100 -100 50", 300)]
        [InlineData("0", "3", "-100 150 150 -100", 500)]
        [InlineData("0.5", "2.5", "0 0 0 0", 400)]
        public void ResultSettlesAllFourSides(string concede, string total, string wins, double money)
        {
            // The result page is tried on a closed game; the member starts at zero so the balance
            // equals what the settlement pays back.
            int game = Game("3", -1);
            string name = Member(0);
            Bet(name, game, 0, 0, 100);
            Bet(name, game, 0, 1, 100);
            Bet(name, game, 1, 0, 100);
            Bet(name, game, 1, 1, 100);
            Browser.Admin().Submit(Dir + "GuessGameResult.aspx?matchID=" + game, "txtConResult", concede, "txtBSResult", total, "txtScore", "2:1", "EBtnSubmit", "公布结果");
            Assert.Equal("2", Field(game, "IsOver"));
            // Case "1","2": the first team covers, 100 × 1.5 = 150 back, win 50, and the total 2
            // is under 2.5, win 50 at 1.5; both other bets lose 100, so 150 + 150 = 300. Case
            // "0","3": the second team and the over side win at 2.5, 250 each, giving 500. Case
            // equal to both lines: every bet pushes, gains 0 and all 400 is refunded.
            Assert.Equal(wins, Site.Scalar("SELECT GROUP_CONCAT(betWin ORDER BY betType, betTeam SEPARATOR ' ') FROM ZL_GuessBet WHERE betGameID=@g", "@g", game));
            Assert.Equal(money, Money(name));
        }

        [Fact]
        public void ASettledGameIsNeitherSettledNorRefundedAgain()
        {
            int game = Game("3", -1);
            string name = Member(0);
            Bet(name, game, 0, 0, 100);
            Browser admin = Browser.Admin();
            // A result left empty is not taken: the game stays open for the real one.
            admin.Submit(Dir + "GuessGameResult.aspx?matchID=" + game, "txtConResult", "", "txtBSResult", "", "txtScore", "", "EBtnSubmit", "公布结果");
            // The game stays closed, ready for the real result.
            Assert.Equal("3", Field(game, "IsOver"));
            // Posting the same result twice must pay the winning 150 only once.
            for (int i = 0; i < 2; i++)
                admin.Submit(Dir + "GuessGameResult.aspx?matchID=" + game, "txtConResult", "1", "txtBSResult", "2", "txtScore", "2:1", "EBtnSubmit", "公布结果");
            Assert.Equal(150.0, Money(name));
            // Cancelling a settled game must not refund the stake again.
            admin.Submit(Dir + "GuessGameCancel.aspx?CancelID=" + game, "txtCancel", "取消", "EBtnSubmit", "取消比赛");
            Assert.Equal(150.0, Money(name));
        }

        [Fact]
        public void CancelRefundsEveryBetAndMybetShowsWhy()
        {
            int game = Game("1", 60);
            Browser user = Browser.NewUser();
            Site.Scalar("INSERT INTO ZL_GuessMP (username, MPNum) VALUES (@n, 0)", "@n", user.UserName);
            Bet(user.UserName, game, 0, 0, 100);
            Bet(user.UserName, game, 1, 1, 200);
            Browser admin = Browser.Admin();
            // The cancel page prefills the textarea with a default remark naming both teams, which
            // the test posts back unchanged.
            string page = admin.GetText(Dir + "GuessGameCancel.aspx?CancelID=" + game);
            string remark = WebUtility.HtmlDecode(Regex.Match(page, "<textarea[^>]*>\\s*([^<]*)</textarea>").Groups[1].Value);
            Assert.Equal("<font color=\"red\">取消" + Field(game, "CONCAT(firstTeam, ' VS ', secondTeam)") + " 比赛</font><br/>", remark);
            // Cancelling marks the game settled and returns both stakes, 100 + 200, to a balance
            // that started at zero.
            Assert.Contains("取消成功！", Browser.Text(admin.Submit(Dir + "GuessGameCancel.aspx?CancelID=" + game, "txtCancel", remark, "EBtnSubmit", "取消比赛")));
            Assert.Equal("2", Field(game, "IsOver"));
            Assert.Equal(300.0, Money(user.UserName));
            // Each cancelled bet is stored with betWin 0 and the posted remark.
            Assert.Equal(2L, Site.Scalar("SELECT COUNT(*) FROM ZL_GuessBet WHERE betGameID=@g AND betWin=0 AND betRemark=@r", "@g", game, "@r", remark));
            // The remark shows raw as a table cell on the user's bet list, markup included.
            Assert.Contains("<td>" + remark + "</td>", user.GetText(Dir + "GuessGameMybet.aspx?userID=" + user.UserID));
        }

        [Fact]
        public void MybetShowsTheBetsNewestFirstWithTheirOutcome()
        {
            Browser user = Browser.NewUser();
            Site.Scalar("INSERT INTO ZL_GuessMP (username, MPNum) VALUES (@n, 750)", "@n", user.UserName);
            // One settled game with score 2:1 whose match was an hour ago, and one published game
            // still open.
            int settled = Game("2", -60, "2:1"), open = Game("1", 60);
            // The bet on the settled game is backdated 60 seconds so that it is the older of the
            // two.
            Bet(user.UserName, settled, 0, 0, 100, 60);
            Bet(user.UserName, open, 1, 1, 200);
            string page = user.GetText(Dir + "GuessGameMybet.aspx?userID=" + user.UserID);
            Assert.Contains("游戏币余额：750", page);
            // The expected rows are built with CONCAT from the stored team names: the open one
            // shows the total line and under side at 1.5 with its not-finished mark, the settled
            // one the handicap line, first team at 1.5 and the score.
            int openAt = page.IndexOf(Field(open, "CONCAT(firstTeam, ' VS ', secondTeam, '<br/>[2.5] (总分小于2.5 @ 1.5)<br/>( 未结束 )')").ToString());
            int settledAt = page.IndexOf(Field(settled, "CONCAT(firstTeam, ' VS ', secondTeam, '<br/>[0.5] (', firstTeam, ' @ 1.5)<br/>( 比分 2:1 )')").ToString());
            // Both rows must be present and the newer open bet must come first.
            Assert.True(openAt > 0 && settledAt > openAt);
        }

        [Fact]
        public void ConfigSavesItsValuesAndMovesOpenGamesButRefusesMPupNotAboveMPdown()
        {
            int game = Game("0", 60);
            Browser admin = Browser.Admin();
            WithConfig("500", "100", "0", () =>
            {
                try
                {
                    // MPup equal to MPdown is refused: the file keeps 500 and the open game's
                    // close is not moved.
                    Assert.Contains("alert('游戏币上线值应大于游戏币下线值')", Browser.Text(admin.Submit(Dir + "GuessGameConfig.aspx", "MPup", "100", "MPdown", "100", "TimeSpan", "30", "submit", "保存")));
                    Assert.Contains("<MPup>500</MPup>", File.ReadAllText(ConfigFile));
                    Assert.Equal(0L, Field(game, "TIMESTAMPDIFF(MINUTE, matchTime, OverTime)"));
                    // A valid save rewrites the file with exactly the three values and moves the
                    // unpublished game's close to its match time plus 30 minutes.
                    Assert.Contains("alert('更新成功')", Browser.Text(admin.Submit(Dir + "GuessGameConfig.aspx", "MPup", "600", "MPdown", "150", "TimeSpan", "30", "submit", "保存")));
                    Assert.Equal("<GuessGameConfig><MPup>600</MPup><MPdown>150</MPdown><TimeSpan>30</TimeSpan></GuessGameConfig>", File.ReadAllText(ConfigFile));
                    Assert.Equal(30L, Field(game, "TIMESTAMPDIFF(MINUTE, matchTime, OverTime)"));
                    Assert.Contains("value=\"600\"", admin.GetText(Dir + "GuessGameConfig.aspx"));
                }
                finally
                {
                    // Saves the values WithConfig had written back through the page before
                    // WithConfig restores the saved file.
                    admin.Submit(Dir + "GuessGameConfig.aspx", "MPup", "500", "MPdown", "100", "TimeSpan", "0", "submit", "保存");
                }
            });
        }

        [Fact]
        public void AdminAddsAndSubtractsGameMoney()
        {
            Browser admin = Browser.Admin();
            // A fresh name with no balance row; the page shows 0 for it.
            string name = Site.Unique("m"), page = Dir + "GuessGameMP.aspx?UserName=" + name;
            Assert.Contains("<span id=\"lblExp\">0</span>", admin.GetText(page));
            // rblExp 1 adds and 2 subtracts; subtracting 2000 from 1000 is refused and leaves the
            // balance alone.
            Assert.Contains("alert('添加游戏币成功！')", Browser.Text(admin.Submit(page, "rblExp", "1", "TxtScore", "1000", "EBtnSubmit", "确定")));
            Assert.Contains("alert('该用户余额不足！')", Browser.Text(admin.Submit(page, "rblExp", "2", "TxtScore", "2000", "EBtnSubmit", "确定")));
            Assert.Equal(1000.0, Money(name));
            Assert.Contains("alert('减游戏币成功！')", Browser.Text(admin.Submit(page, "rblExp", "2", "TxtScore", "400", "EBtnSubmit", "确定")));
            Assert.Equal(600.0, Money(name));
            // Without a UserName the page reports that no such user exists.
            Assert.Contains("对不起，没有这个用户！", admin.GetText(Dir + "GuessGameMP.aspx"));
        }

        [Fact]
        public void WithTheSyncOnTheForumMembersMoneyFollows()
        {
            // Loads the forum stub schema by piping the SQL file into the mysql client and waiting
            // for it to finish before connecting.
            Process mysql = Process.Start(new ProcessStartInfo("mysql") { RedirectStandardInput = true, UseShellExecute = false });
            mysql.StandardInput.Write(File.ReadAllText(Path.Combine(Site.Root, "..", "stubs", "discuz.sql")));
            mysql.StandardInput.Close();
            mysql.WaitForExit();
            string member = Site.Unique("d"), stranger = Site.Unique("s");
            string forum = "server=127.0.0.1;port=3306;database=discuz;uid=discuz;pwd=Discuz2026;SslMode=Disabled";
            // Only the member gets a forum row; the stranger has none, to show that the sync
            // leaves a missing forum user alone.
            MySqlHelper.ExecuteNonQuery(forum, "INSERT INTO cdb_members (username) VALUES (@n)", new MySqlParameter("@n", member));
            string pdo = Path.Combine(Site.Root, "API", "pdo.config"), saved = File.ReadAllText(pdo);
            // Turns the forum flag on in pdo.config; the saved text is written back in finally.
            File.WriteAllText(pdo, saved.Replace("<Discuz>false</Discuz>", "<Discuz>true</Discuz>"));
            try
            {
                Browser admin = Browser.Admin();
                admin.Submit(Dir + "GuessGameMP.aspx?UserName=" + member, "rblExp", "1", "TxtScore", "700", "EBtnSubmit", "确定");
                Assert.Contains("alert('减游戏币成功！')", Browser.Text(admin.Submit(Dir + "GuessGameMP.aspx?UserName=" + member, "rblExp", "2", "TxtScore", "250", "EBtnSubmit", "确定")));
                // The forum credit follows the game money: 700 added, then 250 taken, leaves 450.
                Assert.Equal(450, MySqlHelper.ExecuteScalar(forum, "SELECT extcredits2 FROM cdb_members WHERE username=@n", new MySqlParameter("@n", member)));
                // A user unknown to the forum still gets game money.
                Assert.Contains("alert('添加游戏币成功！')", Browser.Text(admin.Submit(Dir + "GuessGameMP.aspx?UserName=" + stranger, "rblExp", "1", "TxtScore", "80", "EBtnSubmit", "确定")));
            }
            finally
            {
                File.WriteAllText(pdo, saved);
            }
        }
    }
}

/*
 * Exercises the 3D show pages over HTTP by seeding rows directly with Site.Scalar, then checking
 * the returned pages, cookies, database columns and the XML files under Config. NewBooth, NewScene
 * and Member create the data a test needs. Member only makes the account and its ZL_Duser record,
 * so SignIn must run before any request that needs the show session; SignedIn does both steps.
 * Send posts a raw body the way the client does. Show and Duser read one column back from the
 * user's ZL_DShowUser or ZL_Duser row. Each test makes its own rows, but all of them share the
 * ShowXML.xml and ShowMove.xml files, so those are checked only by containment.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The 3D show (/3D/): the tests play its Flash/JS client, signed in through Default.aspx.</summary>
    public class ShowTests
    {
        /// <summary>
        /// Inserts a booth and returns its id from LAST_INSERT_ID in the same batch. With no name
        /// given, the name comes from Site.Unique with a fixed prefix.
        /// </summary>
        private static int NewBooth(string name = null)
        {
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Dbooth (DboothName) VALUES (@n); SELECT LAST_INSERT_ID();", "@n", name ?? Site.Unique("展位")));
        }

        private static int NewScene(string div)
        {
            // The background path is built in SQL from the same name, so a name bgX is stored with
            // the image /Images/bgX.jpg. The div text goes into DSceneDIV unchanged. The booth
            // test passes "stage|20,30", then reads back the layout "stage" and the start position
            // "20,30".
            return Convert.ToInt32(Site.Scalar("INSERT INTO ZL_Dscene (DSceneName, DSceneBG, DSceneDIV) VALUES (@n, CONCAT('/Images/', @n, '.jpg'), @d); SELECT LAST_INSERT_ID();",
                "@n", Site.Unique("bg"), "@d", div));
        }

        /// <summary>A member with a show record (Dutype 1 = exhibitor of the booth), not yet signed in.</summary>
        private static Browser Member(int dutype = 0, int booth = 0, int scene = 0, string expiry = "2099-01-01", bool record = true)
        {
            Browser b = Browser.NewMember();
            // With record false the account gets no ZL_Duser row, which is the "record" refusal
            // case. Dupicnum is fixed at 1, and the product test expects the limit message after
            // one product. Dcorp is the user name plus 公司, which the shop page and ShowMove.xml
            // assertions match.
            if (record)
                Site.Scalar("INSERT INTO ZL_Duser (Duid, Dutype, DuShow, Dscene, Dupicnum, Dexpiry, Dcorp, Dphone) VALUES (@u, @t, @b, @s, 1, @e, CONCAT(@n, '公司'), '010-1234')",
                    "@u", b.UserID, "@t", dutype, "@b", booth, "@s", scene, "@e", expiry, "@n", b.UserName);
            return b;
        }

        private static string SignIn(Browser b, string password = "secret123")
        {
            // Returns the page text so that refusal tests can read the script message. Passing
            // anything other than the default password gives the wrong-password case.
            return Browser.Text(b.Submit("/3D/Default.aspx", "username", b.UserName, "password", password));
        }

        private static Browser SignedIn(int dutype = 0, int booth = 0, int scene = 0)
        {
            Browser b = Member(dutype, booth, scene);
            SignIn(b);
            return b;
        }

        /// <summary>Posts a body as the client does (a single value, not a form).</summary>
        private static string Send(Browser b, string path, string body)
        {
            // The body is one bare value such as "120,340" or a Base64 string. It is sent with the
            // form content type but without a key=value pair.
            return Browser.Text(b.Post(path, new StringContent(body, Encoding.UTF8, "application/x-www-form-urlencoded")));
        }

        private static object Show(Browser b, string column)
        {
            // The column name is placed into the SELECT text; the row is picked by the browser's
            // user id. The helper returns null when there is no row.
            return Site.Scalar("SELECT " + column + " FROM ZL_DShowUser WHERE D_ShowUserid=@u", "@u", b.UserID);
        }

        private static object Duser(Browser b, string column)
        {
            // Same as Show, but reads the member's ZL_Duser record keyed by Duid.
            return Site.Scalar("SELECT " + column + " FROM ZL_Duser WHERE Duid=@u", "@u", b.UserID);
        }

        [Fact]
        public void AnExhibitorSignsInAndIsSentToTheBooth()
        {
            int booth = NewBooth();
            Browser exhibitor = Member(1, booth);
            string page = SignIn(exhibitor);
            // An exhibitor (Dutype 1) is answered with a script redirect to its own booth form
            // instead of a page.
            Assert.StartsWith("<script>location.href='ShowForm.aspx?ShopID=" + booth + "'</script>", page);
            Assert.NotNull(exhibitor.CookieValue("UserState"));
            Assert.Equal(1, Duser(exhibitor, "Dislogin"));
            // A successful sign-in also sets Dislogin to 1 and writes the booth into
            // Config/ShowXML.xml.
            Assert.Contains("<ShopID>" + booth + "</ShopID>", File.ReadAllText(Path.Combine(Site.Root, "Config", "ShowXML.xml")));
        }

        [Fact]
        public void ABoothNameWithAnAmpersandIsWrittenIntoTheShowXml()
        {
            // The name contains an ampersand, so the XML written for it must hold &amp; and not a
            // raw &.
            string name = Site.Unique("A&B");
            int booth = NewBooth(name);
            try
            {
                // Nobody is signed in here; the assertion below expects this anonymous GET to have
                // rewritten ShowXML.xml.
                Assert.Equal(HttpStatusCode.OK, new Browser().Get("/3D/Default.aspx").StatusCode);
                Assert.Contains("<DboothName>" + name.Replace("&", "&amp;") + "</DboothName>", File.ReadAllText(Path.Combine(Site.Root, "Config", "ShowXML.xml")));
            }
            finally
            {
                // Deletes the booth even when an assertion fails.
                Site.Scalar("DELETE FROM ZL_Dbooth WHERE Dboothid=@b", "@b", booth);
            }
        }

        [Theory]
        [InlineData("password", "用户名或密码不正确")]
        [InlineData("expired", "您的帐户已超过有效期")]
        [InlineData("record", "您的帐户不能使用该系统")]
        public void ASignInIsRefusedWithItsMessage(string fault, string message)
        {
            // One theory covers three refusals. "expired" sets a past Dexpiry, "record" skips the
            // ZL_Duser row, and "password" signs in with "wrong".
            Browser b = Member(expiry: fault == "expired" ? "2020-01-01" : "2099-01-01", record: fault != "record");
            string page = SignIn(b, fault == "password" ? "wrong" : "secret123");
            Assert.Contains("<script>showmessage('" + message, page);
            // A refused sign-in must not leave a UserState cookie.
            Assert.Null(b.CookieValue("UserState"));
        }

        [Fact]
        public void LogoutClearsTheSignIn()
        {
            Browser visitor = SignedIn();
            // GetUserId answers with the signed-in id, and with "0" once the session is gone.
            Assert.Equal(visitor.UserID.ToString(), visitor.GetText("/3D/UpdateCoordinate.aspx?type=GetUserId"));
            Assert.StartsWith("<script>location.href='Default.aspx'</script>", visitor.GetText("/3D/Default.aspx?menu=logout"));
            // Logout resets Dislogin to 0 as well as ending the session.
            Assert.Equal(0, Duser(visitor, "Dislogin"));
            Assert.Equal("0", visitor.GetText("/3D/UpdateCoordinate.aspx?type=GetUserId"));
        }

        [Fact]
        public void MovesAreStoredAndListedByGetmove()
        {
            Browser visitor = SignedIn();
            // setmove takes "x,y" as the body; D_ShowX then holds 120.
            Send(visitor, "/3D/UpdateCoordinate.aspx?type=setmove", "120,340");
            Assert.Equal(120, Show(visitor, "D_ShowX"));
            // Each getmove entry is id,0_scv,x,y,colour,name,False followed by a semicolon. A user
            // in the lobby is red here, while a visitor inside a booth is listed blue.
            Assert.Contains(visitor.UserID + ",0_scv,120,340,red," + visitor.UserName + ",False;", visitor.GetText("/3D/UpdateCoordinate.aspx?type=getmove"));
        }

        [Fact]
        public void EnteringABoothListsWhoIsInside()
        {
            int booth = NewBooth();
            // The exhibitor's scene div gives the layout "stage" and the start position 20,30; the
            // visitor has no scene.
            Browser exhibitor = SignedIn(1, booth, NewScene("stage|20,30")), visitor = SignedIn();
            Assert.Contains("<div id=\"layout\">stage</div>", visitor.GetText("/3D/Indoor.aspx?ShopID=" + booth));
            // Entering a booth stores the booth in D_ShopID and copies the exhibitor's scene
            // position into D_Remark.
            Assert.Equal(booth, Show(visitor, "D_ShopID"));
            Assert.Equal("20,30", Show(visitor, "D_Remark"));
            Send(visitor, "/3D/UpdateCoordinate.aspx?type=setshopmove", "10,15");
            // The exhibitor also opens the booth page before asking who is inside.
            exhibitor.GetText("/3D/Indoor.aspx?ShopID=" + booth);
            string inside = Send(exhibitor, "/3D/UpdateCoordinate.aspx?type=shopuser", booth.ToString());
            Assert.Contains(visitor.UserID + ",0_scv,10,15,blue," + visitor.UserName + ",False;", inside);
            Assert.Contains(exhibitor.UserID + ",0_scv,20,30,red,", inside);
            // The list ends with ";true" for the booth's own exhibitor and with ";false" for a
            // visitor.
            Assert.EndsWith(";true", inside);
            Assert.EndsWith(";false", Send(visitor, "/3D/UpdateCoordinate.aspx?type=shopuser", booth.ToString()));
            // Leaving through Mone=logout clears the booth fields back to 0 and the empty string.
            visitor.GetText("/3D/Indoor.aspx?Mone=logout");
            Assert.Equal(0, Show(visitor, "D_ShopID"));
            Assert.Equal("", Show(visitor, "D_Remark"));
        }

        [Fact]
        public void PrivateLinesAreShownAndMarkedReadAndLobbyLinesStored()
        {
            Browser a = SignedIn(), b = SignedIn();
            // The body is Base64 of UTF-8 text in the form "message$targetUserId". Here it sends
            // "hi" to b and raises b's Dmessage flag to 1.
            Send(a, "/3D/InsertContext.aspx?type=user", Convert.ToBase64String(Encoding.UTF8.GetBytes("hi$" + b.UserID)));
            Assert.Equal(1, Duser(b, "Dmessage"));
            // While the line is unread, msg returns the sender as "id,name". Opening the chat
            // (type=3) clears the flag, and msg then returns "".
            Assert.Equal(a.UserID + "," + a.UserName, b.GetText("/3D/UpdateCoordinate.aspx?type=msg"));
            Assert.Contains("&nbsp;&nbsp; hi<br />", b.GetText("/3D/ShowChat.aspx?type=3&uid=" + a.UserID));
            Assert.Equal(0, Duser(b, "Dmessage"));
            Assert.Equal("", b.GetText("/3D/UpdateCoordinate.aspx?type=msg"));
            // A private line is stored with ChatType 2; a body without "$" is a lobby line with
            // ChatType 1.
            Assert.Equal(2, Site.Scalar("SELECT ChatType FROM ZL_DChat WHERE Ctouid=@u", "@u", b.UserID));
            Send(a, "/3D/InsertContext.aspx?type=user", Convert.ToBase64String(Encoding.UTF8.GetBytes("大家好")));
            Assert.Equal(1, Site.Scalar("SELECT ChatType FROM ZL_DChat WHERE Cadduser=@n AND Ccontent='大家好'", "@n", a.UserName));
        }

        [Fact]
        public void ALineToABoothReachesItsExhibitorsNotes()
        {
            int booth = NewBooth();
            Browser exhibitor = SignedIn(1, booth), visitor = SignedIn();
            // Suser takes "$boothId"; the stored Ctouid becomes the booth's exhibitor, or 0 when
            // the booth has none.
            Send(visitor, "/3D/InsertContext.aspx?type=Suser", Convert.ToBase64String(Encoding.UTF8.GetBytes("询价$" + booth)));
            Assert.Equal(exhibitor.UserID, Site.Scalar("SELECT Ctouid FROM ZL_DChat WHERE Cadduser=@n", "@n", visitor.UserName));
            // The booth notes are readable by a browser that is not signed in.
            string notes = new Browser().GetText("/3D/ShowNote.aspx?ShopID=" + booth);
            Assert.Contains("<td>" + visitor.UserName + "</td><td>" + exhibitor.UserName + "</td><td>询价</td>", notes);
            // A booth that has no exhibitor still gets the line.
            Send(visitor, "/3D/InsertContext.aspx?type=Suser", Convert.ToBase64String(Encoding.UTF8.GetBytes("有人吗$" + NewBooth())));
            Assert.Equal(0, Site.Scalar("SELECT Ctouid FROM ZL_DChat WHERE Cadduser=@n AND Ccontent='有人吗'", "@n", visitor.UserName));
        }

        [Fact]
        public void NoticesAreShownInRed()
        {
            string title = Site.Unique("公告");
            // The notice is inserted straight into ZL_Daffiche with Dsendto 0. Chat type 1 shows
            // it in red with the title and the content joined by <br />.
            Site.Scalar("INSERT INTO ZL_Daffiche (DafficheTitle, DafficheContent, DendTime, Dsendto) VALUES (@t, '欢迎光临', NOW() - INTERVAL 1 HOUR, 0)", "@t", title);
            Assert.Contains("<font color=\"red\" >【Notice】：" + title + "<br />欢迎光临</font>", SignedIn().GetText("/3D/ShowChat.aspx?type=1"));
        }

        [Fact]
        public void TheExhibitorAddsEditsAndRemovesAProduct()
        {
            int booth = NewBooth();
            Browser exhibitor = SignedIn(1, booth), visitor = SignedIn();
            // The test relies on model 75 and node 139 existing in the site's database.
            string shop = "/3D/ShowForm.aspx?ShopID=" + booth, add = "/3D/3DUserAddPro.aspx?ModelID=75&NodeID=139";
            Assert.Contains("showwin('ModelID=75&NodeID=139')\">添加产品", exhibitor.GetText(shop));
            // The product form needs Proname, txt_Origin and ShiPrice, plus the submit button; the
            // page reports success in its text.
            Assert.Contains("Add the success", Browser.Text(exhibitor.Submit(add, "Proname", "茶杯", "txt_Origin", "景德镇", "ShiPrice", "12.5", "EBtnSubmit", "保存")));
            int id = Convert.ToInt32(Site.Scalar("SELECT ID FROM ZL_Commodities WHERE AddUser=@n", "@n", exhibitor.UserName));
            string page = exhibitor.GetText(shop);
            Assert.Contains("<span id=\"Label7\">" + exhibitor.UserName + "公司</span>", page);
            Assert.Contains("电话 : 010-1234", page);
            Assert.Contains("<a href='ShowPro.aspx?id=" + id + "'>", page);
            // After one product the shop page shows the limit message, which matches the Dupicnum
            // of 1 set in Member.
            Assert.Contains("添加产品已到上限", page);
            // A visitor's view of the shop has no delete links.
            Assert.DoesNotContain("menu=delete", visitor.GetText(shop));
            // The price is shown with a "usd" suffix, for example 12.5usd.
            Assert.Contains("12.5usd", visitor.GetText("/3D/ShowPro.aspx?id=" + id));

            string edit = "/3D/3DUserAddPro.aspx?menu=edit&ModelID=75&NodeID=139&id=" + id;
            Assert.Contains("name=\"txt_Origin\" value=\"景德镇\"", exhibitor.GetText(edit));
            Assert.Contains("Modify the success", Browser.Text(exhibitor.Submit(edit, "Proname", "茶壶", "txt_Origin", "宜兴", "EBtnSubmit", "保存")));
            Assert.Equal("茶壶", Site.Scalar("SELECT Proname FROM ZL_Commodities WHERE ID=@id", "@id", id));
            // Origin is stored in the ZL_P_Shop row that ZL_Commodities points to through ItemID.
            Assert.Equal("宜兴", Site.Scalar("SELECT Origin FROM ZL_P_Shop p JOIN ZL_Commodities c ON p.ID=c.ItemID WHERE c.ID=@id", "@id", id));

            // Deleting is a plain GET with menu=delete and the product id.
            Assert.Contains("alert('操作成功!')", exhibitor.GetText(shop + "&menu=delete&id=" + id));
            Assert.Null(Site.Scalar("SELECT ID FROM ZL_Commodities WHERE ID=@id", "@id", id));
        }

        [Fact]
        public void ProductAndShopPagesRefuseWhatIsMissing()
        {
            Browser visitor = SignedIn();
            Assert.Contains("Do not specify the model", visitor.GetText("/3D/3DUserAddPro.aspx?NodeID=139"));
            // A booth with no exhibitor is refused with an alert script.
            Assert.StartsWith("<script>alert('对不起！商店还没有参展商！')", visitor.GetText("/3D/ShowForm.aspx?ShopID=" + NewBooth()));
        }

        [Fact]
        public void EditDUserSavesTheProfileAndListsOnlyFreeBooths()
        {
            // "taken" belongs to another exhibitor and must not be offered. "scene" is the scene
            // the form will switch to.
            int booth = NewBooth(), taken = NewBooth(), scene = NewScene("");
            Browser exhibitor = SignedIn(1, booth, NewScene("")), other = SignedIn(1, taken);
            string path = "/3D/EditDUser.aspx?menu=edit&id=" + exhibitor.UserID + "&Duserid=" + Duser(exhibitor, "Duserid");
            string page = exhibitor.GetText(path);
            Assert.Contains("<option selected=\"selected\" value=\"" + booth + "\">", page);
            Assert.DoesNotContain("value=\"" + taken + "\"", page);
            // SubmitPage is given the page just fetched together with the changed fields.
            Assert.Contains("alert('Update successful')", Browser.Text(exhibitor.SubmitPage(path, page, "Dcorp", "新公司", "Dphone", "020-9999", "DropDownList2", scene.ToString(), "Button1", "保存")));
            Assert.Equal("新公司", Duser(exhibitor, "Dcorp"));
            Assert.Equal("020-9999", Duser(exhibitor, "Dphone"));
            Assert.Equal(scene, Duser(exhibitor, "Dscene"));
            // The new company name appears on the public booth info page.
            Assert.Contains("<span id=\"Label2\">新公司</span>", new Browser().GetText("/3D/ShowInfo.aspx?ShopID=" + booth));
        }

        [Fact]
        public void TheExhibitorChangesTheSceneAndShowShopWritesWhoIsOnline()
        {
            int booth = NewBooth(), scene = NewScene("");
            Browser exhibitor = SignedIn(1, booth);
            string bg = (string)Site.Scalar("SELECT DSceneBG FROM ZL_Dscene WHERE DSceneid=@s", "@s", scene);
            // ShowBgReceive answers with XML naming the exhibitor's Duserid and the scene's
            // background, and it stores the scene in Dscene.
            Assert.Equal("<response><bgname>" + Duser(exhibitor, "Duserid") + "</bgname><bgimage>" + bg + "</bgimage></response>",
                exhibitor.GetText("/3D/ShowBgReceive.aspx?shopid=" + booth + "&scen=" + scene));
            Assert.Equal(scene, Duser(exhibitor, "Dscene"));
            // A different signed-in member asking for another scene leaves the exhibitor's Dscene
            // unchanged.
            SignedIn().GetText("/3D/ShowBgReceive.aspx?shopid=" + booth + "&scen=" + NewScene(""));
            Assert.Equal(scene, Duser(exhibitor, "Dscene"));
            exhibitor.GetText("/3D/ShowShop.aspx");
            // Opening ShowShop.aspx writes ShowMove.xml; the exhibitor is listed with the type 商家
            // and its Dcorp name.
            string move = File.ReadAllText(Path.Combine(Site.Root, "Config", "ShowMove.xml"));
            Assert.Contains("<DIV_UserID>" + exhibitor.UserID + "</DIV_UserID>", move);
            Assert.Contains("<DIV_type>商家</DIV_type><DIV_Name>" + exhibitor.UserName + "公司</DIV_Name>", move);
        }

        [Fact]
        public void IdleUsersDropOutAfterTwoMinutes()
        {
            Browser idle = SignedIn(), active = SignedIn();
            // Back-dates the idle user by 121 seconds, just over two minutes. The other user's
            // request is what makes the page drop idle users.
            Site.Scalar("UPDATE ZL_DShowUser SET DupdateTime=NOW() - INTERVAL 121 SECOND WHERE D_ShowUserid=@u", "@u", idle.UserID);
            active.GetText("/3D/UpdateCoordinate.aspx?type=GetUserId");
            Assert.Equal(0, Duser(idle, "Dislogin"));
            Assert.Equal(1, Duser(active, "Dislogin"));
        }
    }
}

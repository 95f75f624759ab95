/*
 * Checks the game recharge flow against its payment gateways. GameOrder seeds one unpaid order
 * across ZL_PayPlat, GM_Game, GM_Area, ZL_Payment and GM_Pay. PayOnline must render a form signed
 * for the platform's PayClass, and the Return* callback pages must mark the order paid only for a
 * correctly signed callback. The tests rebuild each signature themselves from the platform's
 * account and key, using Md5 or Hmac over the exact field order the pages use. The static
 * constructor starts Gateway on the port of the app's ReturnZfb.verifyUrl setting, and
 * Gateway.Answer sets its replies. A paid order reaching the area's PointMax queues the area's SQL
 * in ZL_GmSql, which several tests count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using EvreTix.Stubs;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>A seeded game recharge order (ZL_Payment + GM_Pay) on a platform of one PayClass, in its own game and area.</summary>
    public class GameOrder
    {
        /// <summary>
        /// Ids of the seeded rows, set by the constructor.
        /// </summary>
        public int PlatID, GameID, AreaID, PaymentID;
        /// <summary>
        /// Unique values per order. Num starts with 'PN', which the pay class 4 form and the
        /// ReturnCFT callback strip with Substring(2). Key and Account become the platform's MD5Key
        /// and AccountID.
        /// </summary>
        public string Num = "PN" + Site.Unique(""), Key = Site.Unique("K"), Account = Site.Unique("A"), Game = Site.Unique("g"), Area = Site.Unique("a");

        public GameOrder(int payClass, int gmId = 0, int group = 0, string gameUser = "player", int status = 0)
        {
            // leadtoGroup is stored wrapped in commas; for example, group 0 gives ',0,'.
            PlatID = Insert("INSERT INTO ZL_PayPlat (PayPlatName, PayClass, AccountID, MD5Key, SellerEmail, payType, leadtoGroup) VALUES (@n, @c, @a, @k, 'seller@example.com', 'zfk', @g)",
                "@n", "平台" + Key, "@c", payClass, "@a", Account, "@k", Key, "@g", "," + group + ",");
            GameID = Insert("INSERT INTO GM_Game (gameName, GMID, Sqlstr) VALUES (@n, @u, 'UPDATE npc SET open=1')", "@n", Game, "@u", gmId);
            // PointMax 50 is the amount at which a paid order queues the area's Sqlstr. The orders
            // here are 100, so a full payment reaches it.
            AreaID = Insert("INSERT INTO GM_Area (gID, GMID, areaName, PointMax, `Condition`, Sqlstr) VALUES (@g, @u, @n, 50, 0, 'INSERT INTO opened VALUES (1)')",
                "@g", GameID, "@u", gmId, "@n", Area);
            // The payment and GM_Pay rows are linked through the payment number and platform;
            // status 0 leaves both unpaid.
            PaymentID = Insert("INSERT INTO ZL_Payment (PaymentNum, PayPlatID, MoneyPay, MoneyTrue, Remark, Status) VALUES (@n, @p, 100, 100, 'remark', @s)",
                "@n", Num, "@p", PlatID, "@s", status);
            Insert("INSERT INTO GM_Pay (paymentNum, payPlatID, GMID, GameID, AreaID, GameUser, Money, Points, Status) VALUES (@n, @p, @u, @g, @a, @user, 100, 1000, @s)",
                "@n", Num, "@p", PlatID, "@u", gmId, "@g", GameID, "@a", AreaID, "@user", gameUser, "@s", status);
        }

        /// <summary>The marker the pages carry through the gateway: platform, game, area, account, points.</summary>
        public string Marker
        {
            // Five fields joined by the literal '{payonleysplit}'. The account 'player' and the
            // points '0' match the GameNum and FrommPoints that PayOnline posts. For example,
            // platform 7, game 8 and area 9 give
            // '7{payonleysplit}8{payonleysplit}9{payonleysplit}player{payonleysplit}0'.
            get { return PlatID + "{payonleysplit}" + GameID + "{payonleysplit}" + AreaID + "{payonleysplit}player{payonleysplit}0"; }
        }

        public static int Insert(string sql, params object[] nameValues)
        {
            // Appends SELECT LAST_INSERT_ID() so the scalar call returns the new row's id.
            return Convert.ToInt32(Site.Scalar(sql + "; SELECT LAST_INSERT_ID();", nameValues));
        }

        public bool Paid
        {
            // True only when the joined payment and GM_Pay rows for Num both have Status 1; one
            // side paid alone counts as unpaid.
            get { return Convert.ToInt32(Site.Scalar("SELECT COUNT(*) FROM ZL_Payment p JOIN GM_Pay g ON g.paymentNum=p.PaymentNum WHERE p.PaymentNum=@n AND p.Status=1 AND g.Status=1", "@n", Num)) == 1; }
        }

        /// <summary>Posts the order to PayOnline as the order page does, with a card's fields; returns the page (GB2312).</summary>
        public string PayOnline()
        {
            // An anonymous post. The card number and password go under two spellings each
            // (cardnum/cardno and CardPwd/cardpwd), alongside FrpId and cardAmt.
            HttpResponseMessage response = new Browser().Post("/User/Game/PayOnline.aspx", new FormUrlEncodedContent(new Dictionary<string, string> {
                { "payid", PaymentID.ToString() }, { "gID", GameID.ToString() }, { "aID", AreaID.ToString() }, { "GameNum", "player" }, { "FrommPoints", "0" },
                { "faceno", "10050" }, { "cardnum", "111" }, { "CardPwd", "222" }, { "cardAmt", "100" }, { "cardno", "111" }, { "cardpwd", "222" }, { "FrpId", "SZX" },
                { "payPlatID", PlatID.ToString() } }));
            // Reads the raw bytes and decodes them as GB2312, so the Chinese text on the page
            // compares equal.
            return GamePayTests.Gb2312.GetString(response.Content.ReadAsByteArrayAsync().Result);
        }
    }

    /// <summary>PayOnline's gateway forms, the gateway callbacks and the card pages, against the stand-in gateway.</summary>
    public class GamePayTests
    {
        /// <summary>
        /// GB2312 is used both to read pages and for the signatures of pay classes 4, 6 and 8 and
        /// of the ReturnZfb and ReturnCFT callbacks.
        /// </summary>
        public static readonly Encoding Gb2312 = Encoding.GetEncoding("gb2312");
        private static readonly string App = Site.Url + "/";

        static GamePayTests()
        {
            // Reads the appSettings entry ReturnZfb.verifyUrl from the site's web.config and
            // starts Gateway on its port, once, before the class's first test runs.
            string url = XDocument.Load(Path.Combine(Site.Root, "web.config")).Descendants("add").First(e => (string)e.Attribute("key") == "ReturnZfb.verifyUrl").Attribute("value").Value;
            Gateway.Start(new Uri(url).Port);
        }

        private static string Md5(string text, Encoding encoding)
        {
            // Produces upper-case hex with the dashes removed; where the page's sign is lower
            // case, the caller applies ToLower.
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(encoding.GetBytes(text))).Replace("-", "");
        }

        private static string Hmac(string text, string key)
        {
            // HMAC-MD5 keyed with the UTF-8 bytes of the key, always returned as lower-case hex.
            using (HMACMD5 hmac = new HMACMD5(Encoding.UTF8.GetBytes(key)))
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
        }

        private static Dictionary<string, string> Fields(string page)
        {
            // Matches hidden inputs written with single quotes, name before value. ToDictionary
            // throws on a repeated name.
            return Regex.Matches(page, "<input type='hidden' name='([^']*)' value='([^']*)'").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }

        private static string Action(string page)
        {
            // Returns the action of the form with id form2, HTML-decoded so that '&amp;' in a
            // query action comes back as '&'.
            return WebUtility.HtmlDecode(Regex.Match(page, "action=\"([^\"]*)\" id=\"form2\"").Groups[1].Value);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        public void PayOnlineShowsTheOrderAndSignsTheFormToItsGateway(int payClass)
        {
            GameOrder o = new GameOrder(payClass);
            string page = o.PayOnline();
            // Every form page must show the game, area, account, platform name, order number and
            // amount.
            foreach (string shown in new[] { o.Game, o.Area, "player", "平台" + o.Key, o.Num, "100.00 元" })
                Assert.Contains(shown, page);
            Dictionary<string, string> form = Fields(page);
            string action = Action(page), m = o.Marker, a = o.Account, k = o.Key, n = o.Num;
            // For each class, checks the target and the signature, built over the page's exact
            // field order and separators.
            switch (payClass)
            {
                case 1:
                    Assert.Equal("https://www.alipay.com/cooperate/gateway.do", action);
                    Assert.Equal(new[] { App + "User/Game/ReturnZfb.aspx", App + "User/Game/ReturnZfb.aspx" }, new[] { form["return_url"], form["notify_url"] });
                    // Class 1 sorts the parameters by name, joins them with '&', appends the key
                    // with no separator and takes the lower-case MD5. Both the return and notify
                    // URLs point at ReturnZfb.
                    Assert.Equal(Md5("body=" + m + "&discount=0&notify_url=" + App + "User/Game/ReturnZfb.aspx&out_trade_no=" + n + "&partner=" + a + "&payment_type=1&price=100.00&quantity=1&return_url="
                        + App + "User/Game/ReturnZfb.aspx&seller_email=seller@example.com&service=create_direct_pay_by_user&subject=" + n + k, Encoding.UTF8).ToLower(), form["sign"]);
                    break;
                case 2:
                    Assert.Equal("https://www.99bill.com/gateway/recvMerchantInfoAction.htm", action);
                    // Class 2 uses a fixed, unsorted order with '&key=' last, and the amount in
                    // cents (100.00 becomes 10000). orderTime is read back from the form because
                    // the page generates it on render.
                    Assert.Equal(Md5("inputCharset=1&pageUrl=" + App + "User/Game/ReturnKQ.aspx&bgUrl=" + App + "User/Game/ReturnKQ.aspx&version=v2.0&language=1&signType=1&merchantAcctId=" + a
                        + "&payerName=payerName&payerContactType=1&orderId=" + n + "&orderAmount=10000&orderTime=" + form["orderTime"] + "&productName=" + n + "&productNum=1&productId=" + n
                        + "&productDesc=remark&ext1=" + m + "&payType=00&redoFlag=1&pid=" + a + "&key=" + k, Encoding.UTF8), form["signMsg"]);
                    break;
                case 3:
                    Assert.Equal("https://pay3.chinabank.com.cn/PayGate", action);
                    // Class 3 is a plain concatenation of amount, currency, order, account, return
                    // URL and key.
                    Assert.Equal(Md5("100.00CNY" + n + a + App + "User/Game/ReturnWYZX.aspx" + k, Encoding.UTF8), form["v_md5info"]);
                    break;
                case 4:
                    Assert.Equal("https://www.tenpay.com/cgi-bin/med/show_opentrans.cgi", action);
                    // Class 4 signs sorted fields in GB2312, with the price in cents and mch_vno
                    // as Num without its 'PN'.
                    Assert.Equal(Md5("attach=" + m + "&chnid=" + a + "&cmdno=12&encode_type=1&mch_desc=caption&mch_name=" + n + "&mch_price=10000&mch_returl=" + App + "User/Game/ReturnCFT.aspx"
                        + "&mch_type=1&mch_vno=" + n.Substring(2) + "&need_buyerinfo=2&seller=seller@example.com&show_url=www.tenpay.com&transport_desc=physical distribution&transport_fee=0&version=2&key=" + k, Gb2312), form["sign"]);
                    break;
                case 5:
                    // Class 5 targets a GET URL carrying the fields. Its hmac covers the values
                    // concatenated in order, including Num three times and the marker, keyed with
                    // the platform key.
                    Assert.StartsWith("https://www.ralvatec.com/app-merchant-proxy/node?p0_Cmd=Buy&p1_MerId=" + a + "&p2_Order=" + n + "&p3_Amt=100.00&", action);
                    Assert.EndsWith("&hmac=" + Hmac("Buy" + a + n + "100.00CNY" + n + n + "miaoshu" + App + "User/Game/ReturnRalvatec.aspx0" + m + "0", k), action);
                    break;
                case 6:
                    // Classes 6 to 8 post to card pages in this folder, which then contact the
                    // gateway themselves.
                    Assert.Equal("pay51.aspx", action);
                    Assert.Equal(Md5("customerid=" + a + "&sdcustomno=" + n + "&noticeurl=" + App + "User/Game/ReturnWy.aspx&mark=" + m + "&key=" + k, Gb2312), form["sign"]);
                    break;
                case 7:
                    Assert.Equal("PayYeeCard.aspx", action);
                    Assert.Equal(new[] { n, "100.00" }, new[] { form["p2_Order"], form["p3_Amt"] });
                    // Class 7 must not send the platform key in any hidden field.
                    Assert.DoesNotContain("value='" + k + "'", page);
                    break;
                case 8:
                    Assert.Equal("Pay15173.aspx", action);
                    Assert.Equal(Md5("bargainor_id=" + a + "&sp_billno=" + n + "&total_fee=100.00&pay_type=zfk&return_url=" + App + "User/Game/ReturnYwyqs.aspx&attach=" + m
                        + "&zidy_code=zidycode&key=" + k, Gb2312), form["sign"]);
                    break;
            }
        }

        [Theory]
        [InlineData("payid=999999999&gID=1&aID=1")]
        [InlineData("")]
        public void PayOnlineWithoutAKnownOrderSaysSo(string body)
        {
            // Posts a raw body: an unknown payid, or no fields at all, both get the not-found
            // message.
            HttpResponseMessage response = new Browser().Post("/User/Game/PayOnline.aspx", new StringContent(body, Encoding.ASCII, "application/x-www-form-urlencoded"));
            Assert.Contains("没有找到对应的支付信息", Gb2312.GetString(response.Content.ReadAsByteArrayAsync().Result));
        }

        /// <summary>The query a gateway sends back for a paid order, signed with the platform's key (or not).</summary>
        private static string Callback(string page, GameOrder o, bool signed)
        {
            // An unsigned callback is signed with the key 'wrong', so only the signature differs
            // from a good one.
            string k = signed ? o.Key : "wrong", m = o.Marker, query;
            switch (page)
            {
                case "ReturnWYZX":
                    // ReturnWYZX: MD5 over order, status 20, amount, currency and key, with the
                    // marker carried in remark1.
                    query = "v_oid=" + o.Num + "&v_pstatus=20&v_amount=100.00&v_moneytype=CNY&remark1=" + Uri.EscapeDataString(m) + "&v_md5str=" + Md5(o.Num + "20100.00CNY" + k, Encoding.UTF8);
                    break;
                case "ReturnZfb":
                    // ReturnZfb: first registers 'true' as Gateway's reply for this notify id, so
                    // the app's check of it passes. The sign covers the sorted fields without
                    // sign_type, in lower case.
                    string notifyId = Site.Unique("n");
                    Gateway.Answer(notifyId, "true");
                    query = "body=" + Uri.EscapeDataString(m) + "&notify_id=" + notifyId + "&out_trade_no=" + o.Num + "&price=100.00&sign_type=MD5&trade_status=TRADE_FINISHED&sign="
                        + Md5("body=" + m + "&notify_id=" + notifyId + "&out_trade_no=" + o.Num + "&price=100.00&trade_status=TRADE_FINISHED" + k, Gb2312).ToLower();
                    break;
                case "ReturnCFT":
                    // ReturnCFT: sorted fields with '&key=', signed in GB2312 upper case;
                    // total_fee 10000 is the 100.00 order in cents.
                    query = "attach=" + Uri.EscapeDataString(m) + "&cft_tid=3&mch_vno=" + o.Num.Substring(2) + "&retcode=0&total_fee=10000&sign="
                        + Md5("attach=" + m + "&cft_tid=3&mch_vno=" + o.Num.Substring(2) + "&retcode=0&total_fee=10000&key=" + k, Gb2312);
                    break;
                default:
                    // Any other page gets the card callback, whose hmac covers the values
                    // concatenated in field order and is keyed with the platform key.
                    query = "r0_Cmd=ChargeCardDirect&r1_Code=1&p1_MerId=" + o.Account + "&p2_Order=" + o.Num + "&p3_Amt=100.00&p4_FrpId=SZX&p5_CardNo=111&p6_confirmAmount=100.00"
                        + "&p7_realAmount=100.00&p8_cardStatus=0&p9_MP=" + Uri.EscapeDataString(m) + "&pb_BalanceAmt=0&pc_BalanceAct=0&hmac="
                        + Hmac("ChargeCardDirect1" + o.Account + o.Num + "100.00SZX111100.00100.000" + m + "00", k);
                    break;
            }
            return "/User/Game/" + page + ".aspx?" + query;
        }

        [Theory]
        [InlineData("ReturnWYZX", true, "支付成功", "网银在线即时到账")]
        [InlineData("ReturnWYZX", false, "支付失败", null)]
        [InlineData("ReturnZfb", true, "成功", "支付宝即时到账")]
        [InlineData("ReturnZfb", false, "支付失败", null)]
        [InlineData("ReturnCFT", true, "支付成功", "财富通即时到账")]
        [InlineData("ReturnCFT", false, "认证签名失败", null)]
        [InlineData("ReturnRalvaTecCard", true, "非银行卡支付成功", "易宝---支付卡即时到账")]
        [InlineData("ReturnRalvaTecCard", false, "非银行卡支付不成功！", null)]
        public void CallbackMarksTheOrderPaidOnlyWhenSignedWithThePlatformsKey(string page, bool signed, string status, string platformInfo)
        {
            GameOrder o = new GameOrder(1);
            // Checks the status label, the paid flag, PlatformInfo (read only where SuccessTime is
            // set) and the queued area SQL. An unsigned callback leaves the order unpaid and finds
            // no PlatformInfo.
            string text = new Browser().GetText(Callback(page, o, signed));
            Assert.Contains("<span id=\"LblStatus\">" + status + "</span>", text);
            Assert.Equal(signed, o.Paid);
            Assert.Equal(platformInfo, Site.Scalar("SELECT PlatformInfo FROM ZL_Payment WHERE PaymentNum=@n AND SuccessTime IS NOT NULL", "@n", o.Num));
            // The area opens at 50 yuan paid: a paid order queues the area's SQL.
            Assert.Equal(signed ? 1L : 0L, Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a AND ExecuteSql='INSERT INTO opened VALUES (1)' AND IsExecute=0", "@a", o.AreaID));
        }

        [Theory]
        [InlineData("ReturnWYZX")]
        [InlineData("ReturnZfb")]
        [InlineData("ReturnCFT")]
        [InlineData("ReturnRalvaTecCard")]
        public void RepeatedCallbackQueuesTheAreasSqlOnce(string page)
        {
            GameOrder o = new GameOrder(1);
            new Browser().GetText(Callback(page, o, true));
            // The second identical callback finds the order already paid, and the area still has
            // only one queued row.
            new Browser().GetText(Callback(page, o, true));
            Assert.True(o.Paid);
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a", "@a", o.AreaID));
        }

        [Theory]
        [InlineData("ReturnWYZX")]
        [InlineData("ReturnZfb")]
        [InlineData("ReturnCFT")]
        [InlineData("ReturnRalvaTecCard")]
        public void CallbackPaysWhenTheAreasHidingRulesLeaveTheirNumbersEmpty(string page)
        {
            GameOrder o = new GameOrder(1);
            // Sets the game's Doff and gives the area rules with empty doff and degree; the
            // callback must still answer 200, pay the order and queue the SQL once.
            Site.Scalar("UPDATE GM_Game SET Doff='1' WHERE gID=@g", "@g", o.GameID);
            Site.Scalar("UPDATE GM_Area SET Rules='<GameConfig><isopen>open</isopen><doff></doff><degree></degree></GameConfig>' WHERE ID=@a", "@a", o.AreaID);
            HttpResponseMessage response = new Browser().Get(Callback(page, o, true));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.True(o.Paid);
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a", "@a", o.AreaID));
        }

        [Fact]
        public void WYZXCallbackPaysOnlyTheOrdersAmountAndOpensTheOrdersArea()
        {
            GameOrder o = new GameOrder(1), other = new GameOrder(1);
            // The marker names the other order's area. The amount is left out of the query so each
            // request below appends its own.
            string query = "/User/Game/ReturnWYZX.aspx?v_oid=" + o.Num + "&v_pstatus=20&v_moneytype=CNY&remark1="
                + Uri.EscapeDataString(o.PlatID + "{payonleysplit}" + o.GameID + "{payonleysplit}" + other.AreaID + "{payonleysplit}player{payonleysplit}0");
            // Correctly signed, but for 1.00 instead of the order's 100.00, so it is refused and
            // the order stays unpaid.
            Assert.Contains("支付失败", new Browser().GetText(query + "&v_amount=1.00&v_md5str=" + Md5(o.Num + "201.00CNY" + o.Key, Encoding.UTF8)));
            Assert.False(o.Paid);
            Assert.Contains("支付成功", new Browser().GetText(query + "&v_amount=100.00&v_md5str=" + Md5(o.Num + "20100.00CNY" + o.Key, Encoding.UTF8)));
            Assert.True(o.Paid);
            // The SQL is queued for the order's own area and none for the area named in the
            // marker.
            Assert.Equal(new[] { 1L, 0L }, new[] { o.AreaID, other.AreaID }.Select(a => (long)Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a", "@a", a)));
        }

        [Fact]
        public void CardCallbackOpensTheAreaOnTheConfirmedAmount()
        {
            // The area opens at 50 yuan; the card asked for 100 is confirmed at 30.
            GameOrder o = new GameOrder(1);
            string m = o.Marker;
            // The hmac takes 100.00 as the requested amount and 30.00 as both the confirmed and
            // the real amount.
            new Browser().GetText("/User/Game/ReturnRalvaTecCard.aspx?r0_Cmd=ChargeCardDirect&r1_Code=1&p1_MerId=" + o.Account + "&p2_Order=" + o.Num
                + "&p3_Amt=100.00&p4_FrpId=SZX&p5_CardNo=111&p6_confirmAmount=30.00&p7_realAmount=30.00&p8_cardStatus=0&p9_MP=" + Uri.EscapeDataString(m)
                + "&pb_BalanceAmt=0&pc_BalanceAct=0&hmac=" + Hmac("ChargeCardDirect1" + o.Account + o.Num + "100.00SZX11130.0030.000" + m + "00", o.Key));
            // The order counts as paid at 30, yet no area SQL is queued.
            Assert.True(o.Paid);
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_GmSql WHERE ExecuteGid=@a", "@a", o.AreaID));
        }

        [Fact]
        public void AlipayCallbackWhoseNotifyTheGatewayDeniesRemovesTheUnpaidOrder()
        {
            GameOrder o = new GameOrder(1);
            // Reads the notify id back from the built URL so Gateway's reply to it can be changed.
            string url = Callback("ReturnZfb", o, true), notifyId = Regex.Match(url, "notify_id=([^&]+)").Groups[1].Value;
            // A check that gets no answer keeps the order for a later notify.
            Gateway.Answer(notifyId, "");
            Assert.Contains("支付失败", new Browser().GetText(url));
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM GM_Pay WHERE paymentNum=@n AND Status=0", "@n", o.Num));
            // Once Gateway answers 'false', both the payment and the GM_Pay row are deleted.
            Gateway.Answer(notifyId, "false");
            Assert.Contains("支付失败", new Browser().GetText(url));
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_Payment WHERE PaymentNum=@n", "@n", o.Num));
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM GM_Pay WHERE paymentNum=@n", "@n", o.Num));
        }

        [Theory]
        [InlineData(7, "PayYeeCard.aspx?menu=server&Order=", "充值失败，失败原因： [-1]支付被拒绝")]
        [InlineData(8, "Pay15173.aspx?menu=server&sp_billno=", "订单提交失败!ERROR:卡号或密码错误")]
        [InlineData(6, "Pay51.aspx?menu=server&sp_billno=", "卡号或密码错误")]
        public void CardPageShowsTheGatewaysRefusalAndItsPollAnswersFromTheOrder(int payClass, string poll, string refusal)
        {
            GameOrder o = new GameOrder(payClass);
            string page = o.PayOnline();
            // Posts the hidden form to the card page named by the action; the gateway's refusal
            // shows in the reply.
            HttpResponseMessage response = new Browser().Post("/User/Game/" + Action(page), new FormUrlEncodedContent(Fields(page)));
            Assert.Contains(refusal, Browser.Text(response));
            Browser browser = new Browser();
            // The poll URL answers from GM_Pay.Status: waiting while it is 0, success once it is
            // set to 1, and failure for an order number that does not exist.
            Assert.Equal("请等待...正在充值中...", browser.GetText("/User/Game/" + poll + o.Num));
            Site.Scalar("UPDATE GM_Pay SET Status=1 WHERE paymentNum=@n", "@n", o.Num);
            Assert.Equal("充值成功", browser.GetText("/User/Game/" + poll + o.Num));
            Assert.Equal("充值失败", browser.GetText("/User/Game/" + poll + "PNnone"));
        }

        [Fact]
        public void AcceptedCardShowsTheWaitingScreenThatPollsTheOrder()
        {
            GameOrder o = new GameOrder(7);
            string page = o.PayOnline();
            Dictionary<string, string> form = Fields(page);
            // The gateway accepts the card only when the request is signed with the platform's key, whatever key a form carries.
            Gateway.Answer(Hmac("ChargeCardDirect" + string.Concat(new[] { "p1_MerId", "p2_Order", "p3_Amt", "p4_verifyAmt", "p5_Pid", "p6_Pcat", "p7_Pdesc", "p8_Url", "pa_MP",
                "pa7_cardAmt", "pa8_cardNo", "pa9_cardPwd", "pd_FrpId", "pr_NeedResponse", "pz_userId", "pz1_userRegTime" }.Select(name => form[name])), o.Key),
                "r0_Cmd=ChargeCardDirect\nr1_Code=1\nr6_Order=" + o.Num + "\n");
            // keyword is set to another value before posting, and the card must still be accepted.
            form["keyword"] = "chosen";
            string waiting = Browser.Text(new Browser().Post("/User/Game/" + Action(page), new FormUrlEncodedContent(form)));
            Assert.Contains("正在充值中请等待！", waiting);
            Assert.Contains("<script language=\"javascript\" src=\"ajaxrequest.js\"></script>", waiting);
            // The waiting page loads ajaxrequest.js and polls PayYeeCard.aspx?menu=server for this
            // order, writing into ReturnStart.
            Assert.Contains("\"PayYeeCard.aspx?menu=server&Order=" + o.Num + "\",", waiting);
            Assert.Contains("<span id=\"ReturnStart\"></span>", waiting);
            // The script the waiting page loads must itself be served.
            HttpResponseMessage script = new Browser().Get("/User/Game/ajaxrequest.js");
            Assert.Equal(HttpStatusCode.OK, script.StatusCode);
            Assert.Contains("function AJAXRequest()", Browser.Text(script));
        }
    }
}

/*
 * Tests the shop's order flow over HTTP. A user's cart becomes an order on UserOrderinfo,
 * PayWindow offers payment choices and opens PaypalDefray, which builds the PayPal checkout link,
 * and the console's OrderList lists, searches, pages and deletes orders. Rows are inserted
 * straight into the database, each insert returning its new id through LAST_INSERT_ID. The pages
 * are then driven with form posts and checked through their markup and the stored rows. The order
 * page finds the user's cart through the Shopby cookie set on the browser.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>Part 015 (/User/Shopfee/): cart to order, the pay window, the PayPal link and the console's order list.</summary>
    public class ShopfeeTests
    {
        private const string Path = "/User/Shopfee/";

        /// <summary>
        /// Runs the insert plus SELECT LAST_INSERT_ID() as one scalar query and returns the new id;
        /// nameValues alternate parameter names and values.
        /// </summary>
        private static int Insert(string sql, params object[] nameValues)
        {
            return Convert.ToInt32(Site.Scalar(sql + "; SELECT LAST_INSERT_ID();", nameValues));
        }

        private static int Product(string name, int stock)
        {
            // Adds a product with the given stock, which the order tests read back through Stock
            // before and after.
            return Insert("INSERT INTO ZL_Commodities (Proname, ProUnit, JisuanFs, Allowed, Stock) VALUES (@n, '件', 1, 0, @s)", "@n", name, "@s", stock);
        }

        private static int Order(string orderNo, double amount, int delivery = 0)
        {
            // An order carries a number, a total amount and an optional delivery id, 0 by default.
            return Insert("INSERT INTO ZL_Orderinfo (OrderNo, Reuser, Ordersamount, Delivery) VALUES (@n, '张三', @a, @d)", "@n", orderNo, "@a", amount, "@d", delivery);
        }

        private static int Stock(int product)
        {
            return Convert.ToInt32(Site.Scalar("SELECT Stock FROM ZL_Commodities WHERE ID=@id", "@id", product));
        }

        /// <summary>A new user with a cart (its number in the Shopby cookie) holding two of a product with the given stock.</summary>
        private static Browser UserWithCart(int stock, out int product, out int cart, out string name)
        {
            // The cart holds two of the product at 44 each, 88 in all, recorded on both the cart
            // and its line.
            Browser user = Browser.NewUser();
            string cartNo = Site.Unique("C");
            name = Site.Unique("商品");
            product = Product(name, stock);
            cart = Insert("INSERT INTO ZL_Cart (Cartid, Username, Userid, AllMoney, Pronum) VALUES (@c, @u, @id, 88, 2)", "@c", cartNo, "@u", user.UserName, "@id", user.UserID);
            Insert("INSERT INTO ZL_CartPro (CartID, ProID, Pronum, Shijia, Proname, AllMoney) VALUES (@c, @p, 2, 44, @n, 88)", "@c", cart, "@p", product, "@n", name);
            // The cookie carries the cart's number, not its row id, in the form OrderNo=....
            user.Cookies.Add(new Uri(Site.Url), new Cookie("Shopby", "OrderNo=" + cartNo));
            return user;
        }

        [Fact]
        public void UserOrderinfoTurnsTheCartIntoAnOrder()
        {
            int product, cart;
            string name;
            Browser user = UserWithCart(5, out product, out cart, out name);
            // A second product priced 30 is posted as prodectid with a posted price of 1.
            int added = Insert("INSERT INTO ZL_Commodities (Proname, ProUnit, ShiPrice) VALUES (@n, '件', 30)", "@n", Site.Unique("商品"));
            string page = Browser.Text(user.Submit(Path + "UserOrderinfo.aspx", "Phone", "010-1234", "Jiedao", "人民路1号", "prodectid", added.ToString(), "projectjiage", "1",
                "Button1", "提交订单"));

            // Reads the DD-prefixed order number from the confirmation. The page's script then
            // sends the browser to the pay page with the cart total, 88.00.
            string orderNo = Regex.Match(page, "您的订单已提交成功，订单号：(DD\\d+)!").Groups[1].Value;
            Assert.Contains("location.href='ChinaMoney.htm?OrderCode=" + orderNo + "&money=88.00'", page);
            int order = Convert.ToInt32(Site.Scalar("SELECT id FROM ZL_Orderinfo WHERE OrderNo=@n AND Userid=@u AND Ordersamount=88 AND Phone='010-1234' AND Jiedao='人民路1号'", "@n", orderNo, "@u", user.UserID));
            // Stock started at 5 and two were ordered, so 3 remain.
            Assert.Equal(3, Stock(product));
            // The cart's line now points at the new order through Orderlistid.
            Assert.Equal(order, Convert.ToInt32(Site.Scalar("SELECT Orderlistid FROM ZL_CartPro WHERE CartID=@c", "@c", cart)));
            // A product the order page adds goes in at the shop's price, not at the one the form posts.
            Assert.Equal(30.0, Convert.ToDouble(Site.Scalar("SELECT Shijia FROM ZL_CartPro WHERE ProID=@p AND Orderlistid=@o", "@p", added, "@o", order)));
            // The cart row itself must be gone.
            Assert.Null(Site.Scalar("SELECT id FROM ZL_Cart WHERE id=@c", "@c", cart));
        }

        [Fact]
        public void UserOrderinfoRefusesACartWithTooLittleStock()
        {
            int product, cart;
            string name;
            // The stock of 2 equals the two in the cart, and the page must still refuse the order.
            Browser user = UserWithCart(2, out product, out cart, out name);
            string page = Browser.Text(user.Submit(Path + "UserOrderinfo.aspx", "Button1", "提交订单"));

            Assert.Contains("对不起，商品" + name + "、库存不足", page);
            // Nothing may be written: no order, unchanged stock and the cart kept. COUNT(*) comes
            // back as a long, hence 0L.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ZL_Orderinfo WHERE Userid=@u", "@u", user.UserID));
            Assert.Equal(2, Stock(product));
            Assert.NotNull(Site.Scalar("SELECT id FROM ZL_Cart WHERE id=@c", "@c", cart));
        }

        [Fact]
        public void UserOrderinfoWithoutACartSaysTheCartIsEmpty()
        {
            // A new user with no Shopby cookie gets a 200 page with the empty-cart message.
            HttpResponseMessage response = Browser.NewUser().Submit(Path + "UserOrderinfo.aspx", "Button1", "提交订单");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("您的购物车中没有商品！", Browser.Text(response));
        }

        [Fact]
        public void PayWindowOffersThePayPalWindowWithTheOrderNumber()
        {
            // The pay window reads the order by id from sid; Label1 must show the order number and
            // Label4 the amount.
            string orderNo = Site.Unique("DD");
            int order = Order(orderNo, 66.5);
            Browser user = new Browser();
            string path = Path + "PayWindow.aspx?sid=" + order;
            string page = user.GetText(path);
            Assert.Contains("<span id=\"Label1\">" + orderNo + "</span>", page);
            Assert.Contains("<span id=\"Label4\">66.5</span>", page);

            // The first post only picks option 2 in RadioButtonList1. The page that comes back is
            // then posted with RadioButtonList2 and Button3.
            page = Browser.Text(user.SubmitPage(path, page, "RadioButtonList1", "2"));
            page = Browser.Text(user.SubmitPage(path, page, "RadioButtonList1", "2", "RadioButtonList2", "2", "Button3", "付款"));
            // The expected link carries the order number Base64-encoded from its UTF-8 bytes, as
            // n.
            string n = Convert.ToBase64String(Encoding.UTF8.GetBytes(orderNo));
            Assert.Contains("window.open('PaypalDefray.aspx?d=" + order + "&t=a&n=" + n + "')", page);
        }

        [Fact]
        public void PayWindowShowsAPaidOrderAsPaid()
        {
            int order = Order(Site.Unique("DD"), 10);
            // Once the order is marked paid, the pay window must show it as paid and disable
            // Button3.
            Site.Scalar("UPDATE ZL_Orderinfo SET Paymentstatus=1 WHERE id=@id", "@id", order);
            string page = new Browser().GetText(Path + "PayWindow.aspx?sid=" + order);
            Assert.Contains("已经汇款", page);
            Assert.Matches("<input type=\"submit\" name=\"Button3\"[^>]*disabled=\"disabled\"", page);
        }

        [Fact]
        public void PaypalDefrayBuildsThePayPalLink()
        {
            // Attaches a new delivery with delitype 8 and shuilv 25 to the order.
            int delivery = Insert("INSERT INTO ZL_Delivier (deliname, delitype, shuilv) VALUES (@n, 8, 25)", "@n", Site.Unique("EMS"));
            string orderNo = Site.Unique("DD");
            int order = Order(orderNo, 90, delivery);
            double rate = Convert.ToDouble(Site.Scalar("SELECT Money_rate FROM ZL_MoneyManage WHERE Money_code='GBP'"));
            // The expected amount is 100 * 1.05 times the GBP rate from ZL_MoneyManage, with float
            // casts and two decimals; a rate of 0.1 would give "10.50".
            string amount = ((float)100 * 1.05 * (float)rate).ToString("F2");
            Browser user = new Browser();
            string path = Path + "PaypalDefray.aspx?d=" + order + "&t=a&n=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(orderNo));
            string page = user.GetText(path);
            Assert.Contains("<td>GBP</td><td>£" + amount + "</td>", page);

            // The PayPal button's generated name in Repeater1 is read off the page and posted with
            // its caption.
            string button = Regex.Match(page, "name=\"(Repeater1\\$[^\"]+)\"").Groups[1].Value;
            page = Browser.Text(user.SubmitPage(path, page, button, "PayPal付款"));
            // The response must open a PayPal checkout URL whose business is the first ZL_Defray
            // row's Client_id. It must also carry PaypalSuccess.aspx with the order id, the order
            // number, quantity 1 and the same amount.
            string url = Regex.Match(page, "window.open\\(\"(https://www.paypal.com/cgi-bin/webscr\\?[^\"]+)\"").Groups[1].Value;
            Assert.Contains("currency_code=GBP&cmd=_xclick&business=" + Site.Scalar("SELECT Client_id FROM ZL_Defray ORDER BY id LIMIT 1") + "&", url);
            Assert.Contains("PaypalSuccess.aspx?state=OK&d=" + order + "&item_number=" + orderNo + "&quantity=1&amount=" + amount + "&", url);
        }

        [Fact]
        public void OrderListListsSearchesAndTotalsOrders()
        {
            string orderNo = Site.Unique("DD");
            Order(orderNo, 123.4);
            Browser admin = Browser.Admin();
            string page = admin.GetText(Path + "OrderList.aspx");
            Assert.Contains(">" + orderNo + "</a>", page);

            // Searching with type 1 for the order number redirects. The Location is resolved
            // against the Shopfee folder before fetching, and the result must hold just that
            // order: Allnum 1, with thisall the amount 123.4.
            HttpResponseMessage search = admin.SubmitPage(Path + "OrderList.aspx", page, "souchtable", "1", "souchkey", orderNo, "souchok", "查询");
            page = admin.GetText(new Uri(new Uri(Site.Url + Path), search.Headers.Location).PathAndQuery);
            Assert.Contains(">" + orderNo + "</a>", page);
            Assert.Contains("<span id=\"Allnum\">1</span>", page);
            Assert.Contains("<span id=\"thisall\">123.4</span>", page);
        }

        [Fact]
        public void OrderListLastPageLinkKeepsTheSearch()
        {
            // Eleven orders share one buyer, searched for with type 2; only the first one's number
            // is kept.
            string buyer = Site.Unique("buyer"), first = Site.Unique("DD");
            for (int i = 0; i < 11; i++)
                Insert("INSERT INTO ZL_Orderinfo (OrderNo, Reuser, Ordersamount) VALUES (@n, @r, 1)", "@n", i == 0 ? first : Site.Unique("DD"), "@r", buyer);
            Browser admin = Browser.Admin();
            HttpResponseMessage search = admin.SubmitPage(Path + "OrderList.aspx", admin.GetText(Path + "OrderList.aspx"), "souchtable", "2", "souchkey", buyer, "souchok", "查询");
            string page = admin.GetText(new Uri(new Uri(Site.Url + Path), search.Headers.Location).PathAndQuery);
            // The last-page link's query is HTML-decoded before use. It must keep the search,
            // landing on page 2 of 11 results, where the first order shows.
            string last = WebUtility.HtmlDecode(Regex.Match(page, "<a href=(\\?[^ >]*)>尾页</a>").Groups[1].Value);
            page = admin.GetText(Path + "OrderList.aspx" + last);
            Assert.Contains("<span id=\"Nowpage\">2</span>", page);
            Assert.Contains("<span id=\"Allnum\">11</span>", page);
            Assert.Contains(">" + first + "</a>", page);
        }

        [Fact]
        public void OrderListDeletesATickedOrderAndRestoresItsStock()
        {
            int product = Product(Site.Unique("商品"), 3);
            int order = Order(Site.Unique("DD"), 20);
            // The order's line holds two of a product with stock 3. Deleting the ticked order,
            // posted as Item, must drop the order and put the two back: 3 + 2 = 5.
            Insert("INSERT INTO ZL_CartPro (CartID, ProID, Pronum, Orderlistid) VALUES (0, @p, 2, @o)", "@p", product, "@o", order);
            Browser admin = Browser.Admin();
            string page = Browser.Text(admin.Submit(Path + "OrderList.aspx", "Item", order.ToString(), "Button1", "删除选中的订单"));
            Assert.Contains("alert('删除成功!')", page);
            Assert.Null(Site.Scalar("SELECT id FROM ZL_Orderinfo WHERE id=@id", "@id", order));
            Assert.Equal(5, Stock(product));
        }

        [Fact]
        public void OrderListRefusesDeletingNothingAndNonAdmins()
        {
            // Posting the delete button with nothing ticked must report failure, and a signed-in
            // non-admin must be redirected to the console login.
            string page = Browser.Text(Browser.Admin().Submit(Path + "OrderList.aspx", "Button1", "删除选中的订单"));
            Assert.Contains("alert('删除失败!')", page);
            HttpResponseMessage user = Browser.NewUser().Get(Path + "OrderList.aspx");
            Assert.Equal("/ManageSite/Login.aspx", user.Headers.Location.OriginalString);
        }
    }
}

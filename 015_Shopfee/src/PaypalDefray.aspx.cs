/*
 * Sends a shop order to PayPal checkout in a currency picked from a list. With a page query value,
 * the order number comes from the Shopby cookie and its cart, and a PayPal order with Payment 11
 * and status 0 is created once per cart. Otherwise the order code comes from OrderCode or from the
 * Base64 n parameter. The currency list shows only GBP when page is "1" or t is present. getsum
 * computes the amount, getbind and the Repeater command add 5% and apply the exchange rate, and a
 * currency click writes a script that opens PayPal.
 */
using System;
using System.Data;
using System.Text;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;

public partial class User_Shopfee_PaypalDefray : System.Web.UI.Page {
    private B_MoneyManage mll = new B_MoneyManage();
    protected B_OrderList oll = new B_OrderList();
    private B_Delivier dll = new B_Delivier();
    private B_Defray bdd = new B_Defray();
    protected B_Cart ACl = new B_Cart();
    protected void Page_Load(object sender, EventArgs e) {
        // Everything runs only on the first load, because the Repeater keeps its rows across
        // postbacks.
        if (!IsPostBack) {
            string page = "";
            page = Request.QueryString["page"];
            if (!string.IsNullOrEmpty(page)) {
                // A missing cookie or a missing OrderNo key both give null, and then nothing is
                // bound.
                string orderno = Request.Cookies["Shopby"] == null ? null : Request.Cookies["Shopby"]["OrderNo"];
                if (!string.IsNullOrEmpty(orderno)) {
                    DataTable cart = ACl.FondCartno(orderno);
                    // With no matching cart the message is written and Response.End stops the
                    // page.
                    if (cart.Rows.Count < 1) {
                        Response.Write("对不起！此购物车已存在！");
                        Response.End();
                    }
                    string OID = cart.Rows[0]["id"].ToString();
                    int OID2 = Convert.ToInt32(cart.Rows[0]["id"]);
                    DataTable codedt = oll.GetPaypayIs(OID);
                    DataRow[] drs = codedt.Select();
                    // A PayPal order is inserted only when none exists for this cart id, so
                    // reloading reuses the existing one.
                    if (drs.Length < 1) {
                        allsum = (cart.Rows[0]["Allmoney"]).ToString();
                        String OrderNamber;
                        // The order number is "DD" followed by the date and time parts without
                        // zero padding, then "_" and the cart id.
                        OrderNamber = "DD" + Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month) + Convert.ToString(DateTime.Now.Day) + Convert.ToString(DateTime.Now.Hour) + Convert.ToString(DateTime.Now.Minute) + Convert.ToString(DateTime.Now.Second) + Convert.ToString(DateTime.Now.Millisecond) + "_" + cart.Rows[0]["id"].ToString();
                        M_OrderList omod = new M_OrderList();
                        omod.OrderNo = OrderNamber;
                        omod.Reuser = cart.Rows[0]["username"].ToString();
                        omod.Receiver = cart.Rows[0]["username"].ToString();
                        omod.Rename = cart.Rows[0]["username"].ToString();
                        omod.Payment = 11;
                        omod.Ordersamount = Convert.ToDouble(allsum);
                        omod.Paymentstatus = 0;
                        oll.AddPaypal(omod);
                    }
                    // The lookup runs again so that pid is available whether the order was just
                    // created or already existed.
                    codedt = oll.GetPaypayIs(OID);
                    int pid = Convert.ToInt32(codedt.Rows[0]["id"]);
                    oll.UpCartPro(OID2, pid);
                    if (page.Equals("1")) {
                        // 英镑
                        DataSet ds2 = mll.GetMoney("GBP");
                        // The page "1" mode requires a GBP row in currency management.
                        if (ds2.Tables[0].Select().Length < 1) {
                            Response.Write("对不起！请到货币管理添加英磅货币！");
                            Response.End();
                        }
                        this.Repeater1.DataSource = ds2;
                        this.Repeater1.DataBind();
                    } else {
                        DataTable dt = mll.Select_All();
                        this.Repeater1.DataSource = dt;
                        this.Repeater1.DataBind();
                    }
                }
            } else {
                // The n parameter is handled after OrderCode and overwrites it when both are
                // present.
                if (Request.QueryString["OrderCode"] != null) {
                    OrderCodeno = DataSecurity.FilterBadChar(Request.QueryString["OrderCode"]);
                    DataTable dt = mll.Select_All();
                    this.Repeater1.DataSource = dt;
                    this.Repeater1.DataBind();
                }
                if (Request.QueryString["n"] != null) {
                    // Bad characters are filtered before the Base64 decoding, not after it.
                    OrderCodeno = BaseClass.FromBase64String(DataSecurity.FilterBadChar(Request.QueryString["n"]));
                    if (Request.QueryString["t"] != null) {
                        DataSet ds2 = mll.GetMoney("GBP");
                        if (ds2.Tables[0].Select().Length < 1) {
                            Response.Write("对不起！请到货币管理添加英磅货币！");
                            Response.End();
                        }
                        this.Repeater1.DataSource = ds2;
                        this.Repeater1.DataBind();
                    } else {
                        DataTable dt = mll.Select_All();
                        this.Repeater1.DataSource = dt;
                        this.Repeater1.DataBind();
                    }
                } else {
                    DataTable dt = mll.Select_All();
                    this.Repeater1.DataSource = dt;
                    this.Repeater1.DataBind();
                }
            }
        }
    }
    protected string OrderCodeno;
    private string allsum;
    protected string moneycode;
    protected string paySuccess;
    protected string getsum() {
        if (Request.QueryString["page"] != null) {
            // This branch needs the Shopby cookie, as in Page_Load. It also writes the cart total
            // back to the PayPal order on each call.
            string orderno = System.Web.HttpContext.Current.Request.Cookies["Shopby"]["OrderNo"];
            DataTable cart = ACl.FondCartno(orderno);
            allsum = (cart.Rows[0]["Allmoney"]).ToString();
            string OID = cart.Rows[0]["id"].ToString();
            DataTable codedt = oll.GetPaypayIs(OID);
            OrderCodeno = codedt.Rows[0]["orderno"].ToString();
            int pid = Convert.ToInt32(codedt.Rows[0]["id"]);
            string word = "ordersamount=" + allsum;
            oll.UpOrderinfo(word, pid);
        } else {
            if (Request.QueryString["OrderCode"] != null) {
                OrderCodeno = DataSecurity.FilterBadChar(Request.QueryString["OrderCode"]);
            }
            if (Request.QueryString["n"] != null) {
                OrderCodeno = BaseClass.FromBase64String(DataSecurity.FilterBadChar(Request.QueryString["n"]));
            }
            DataTable orderlist = oll.GetOrderbyOrderNo(OrderCodeno);
            int Delivery = DataConverter.CLng(orderlist.Rows[0]["Delivery"]);
            M_Delivier delmod = dll.GetDelivierByid(Delivery);
            double shuiyvv = delmod.shuilv;
            double delisum = delmod.delitype;
            // The delivery fee is delitype plus shuilv percent. A fee of 10 with a rate of 6 gives
            // 10.6, which is rounded to two places.
            delisum = delisum + delisum * (shuiyvv / 100);
            delisum = Math.Round(delisum, 2);
            string strdelisum = delisum.ToString();
            if (strdelisum.IndexOf(".") == -1) {
                strdelisum = strdelisum + ".00";
            }
            //获取总金额
            double allsum2 = DataConverter.CDouble(orderlist.Rows[0]["Ordersamount"]);
            double nsum = Math.Round(allsum2, 2);
            string sff = nsum.ToString();
            if (sff.IndexOf(".") == -1) {
                sff = sff + ".00";
            }
            // The result is the delivery fee plus the order amount. An amount of 100 with that fee
            // gives 110.6.
            double allsum1 = delisum + allsum2;
            allsum = allsum1.ToString();
        }
        return allsum;
    }

    protected string getbind(string Is_flag, string Money_rate) {
        string result = "";
        if (Is_flag == "1") {
            // Each of the two getsum calls repeats its lookups. A sum of 110.6 plus 5% gives
            // "116.13".
            double cz = DataConverter.CFloat(getsum()) + DataConverter.CFloat(getsum()) * 0.05;
            result = cz.ToString("F2");
        } else {
            // Other currencies multiply the total with the 5% added by Money_rate. With 116.13 and
            // a rate of 0.8 the result is "92.90".
            result = ((DataConverter.CFloat(getsum()) + DataConverter.CFloat(getsum()) * 0.05) * DataConverter.CFloat(Money_rate)).ToString("F2");
        }
        return result.ToString();
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e) {
        DataTable ad = bdd.Select_All();
        // The PayPal business account comes from the first payment-settings row.
        string bussly = ad.Rows[0]["Client_id"].ToString();
        // The command name carries the id of the chosen currency.
        int mid = DataConverter.CLng(e.CommandName);
        M_MoneyManage mmod = mll.GetSelect(mid);
        moneycode = (mmod.Money_code);
        // getsum runs here before OrderCodeno is appended below; in the cookie mode it is also
        // what sets OrderCodeno.
        string sum = ((DataConverter.CFloat(getsum()) + DataConverter.CFloat(getsum()) * 0.05) * DataConverter.CFloat(mmod.Money_rate)).ToString("F2");
        StringBuilder html = new StringBuilder();
        html.Append("<script>window.open(\"https://www.paypal.com/cgi-bin/webscr?");
        // Leading whitespace is removed from the stored currency code.
        html.Append("currency_code=" + moneycode.TrimStart());
        html.Append("&cmd=_xclick");
        html.Append("&business=" + bussly);
        html.Append("&upload=1");
        html.Append("&cancel_return=" + SiteConfig.SiteInfo.SiteUrl);
        // The return link passes on the current request's d parameter.
        html.Append("&return=" + SiteConfig.SiteInfo.SiteUrl + "User/Shopfee/PaypalSuccess.aspx?state=OK&d=" + Request.QueryString["d"]);
        html.Append("&item_number=" + OrderCodeno);
        html.Append("&quantity=1");
        html.Append("&amount=" + sum);
        html.Append("&no_shipping=2\");</script>");
        Response.Write(html.ToString());
    }
}

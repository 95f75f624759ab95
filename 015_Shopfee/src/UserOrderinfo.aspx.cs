/*
 * Turns the shopping cart named by the "Shopby" cookie's OrderNo value into an order. Page_Load
 * runs on every request and loads message texts from /config/Cartinfo.xml into infotable. It also
 * copies posted product fields into hidden fields and binds the Delivery list. On the first
 * request only, it pre-fills the receiver and address from the logged-in user. Button1_Click
 * removes any earlier order tied to the cart, may add a posted product, and checks stock. If
 * nothing is short, it saves a new order with an optional VIP discount, lowers stock, moves the
 * cart items to the order and deletes the cart. It then redirects to a payment page.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Web.Profile;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;


///类名称:User_Shopfee_UserOrderinfo
///类功能描述:用户订单..
public partial class User_Shopfee_UserOrderinfo : System.Web.UI.Page
{
    public User_Shopfee_UserOrderinfo()
    {
    }

    protected B_MoneyManage mll = new B_MoneyManage();
    protected B_Products bll = new B_Products();
    protected B_User buser = new B_User();
    protected B_CartPro Cll = new B_CartPro();
    protected B_Cart ACl = new B_Cart();
    protected B_OrderList OCl = new B_OrderList();
    protected B_PayPlat Pll = new B_PayPlat();
    protected B_Delivier Dll = new B_Delivier();

    protected XmlDocument objXmlDoc = new XmlDocument();
    /// <summary>
    /// Holds the parsed Cartinfo.xml; its first table becomes infotable, whose first row supplies
    /// the messageNN texts shown in Label1.
    /// </summary>
    protected DataSet fileset = new DataSet();
    protected string UserName = "";
    protected string filename;
    protected DataTable infotable;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            string TmpStr = "辽宁、吉林、黑龙江、河北、山西、陕西、甘肃、青海、山东、安徽、江苏、浙江、河南、湖北、湖南、江西、台湾、福建、云南、海南、四川、贵州、广东、内蒙古、新疆、广西、西藏、宁夏、北京、上海、天津、重庆、香港、澳门";
            string[] TmpList = TmpStr.Split(new char[] { '、' }, StringSplitOptions.RemoveEmptyEntries);
        }

        DataSecurity.StartProcessRequest();
        filename = Server.MapPath("/config/Cartinfo.xml");
        // Runs on every request, so infotable is available to the click handler after a postback.
        fileset.ReadXml(filename);
        this.infotable = fileset.Tables[0].DefaultView.Table;



        prodectid.Value = Request.Form["projuct"];
        // The field name is built from the posted product id: with projuct=12 this reads
        // "projiectjiage12".
        projectjiage.Value = Request.Form["projiectjiage" + Request.Form["projuct"]];
        projiect.Value = Request.Form["project"];
        jifen.Value = Request.Form["jifen"];


        DataTable dt = Pll.GetPayPlatAll();
        DataView dv = dt.DefaultView;
        // ToTable(false, ...) keeps only the two named columns and does not remove duplicate rows.
        DataTable dt2 = dv.ToTable(false, new string[] { "PayPlatName", "PayPlatID" });
        Hashtable ht = new System.Collections.Hashtable();
        foreach (DataRow dr in dt2.Rows)
        {
            // Keyed by PayPlatID; Hashtable.Add throws on a repeated key.
            ht.Add(dr[1].ToString(), dr[0].ToString());
        }

        DataTable deliver_dt = Dll.GetDelivierAll();
        DataView delidv = deliver_dt.DefaultView;
        DataTable delitb = delidv.ToTable(false, new string[] { "deliname", "id" });
        // Rebound on every request; the save step reads the chosen delivery from
        // Request.Form["Delivery"] rather than from the control.
        Delivery.DataSource = delitb;
        Delivery.DataValueField = "id";
        Delivery.DataTextField = "deliname";
        Delivery.DataBind();

        if (!IsPostBack)
        {
            Receiver.Text = buser.GetLogin().UserName;
            int aauserid = buser.GetLogin().UserID;
            M_Uinfo mp = buser.GetUserBaseByuserid(aauserid);
            Jiedao.Text = mp.Address;
            // The first address option shows the user's stored address as its text.
            RadioButtonList1.Items[0].Text = mp.Address;
        }
    }


    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both the cookie and its OrderNo subkey must exist; otherwise message27 is shown and
        // nothing else runs.
        if (Request.Cookies["Shopby"] == null || Request.Cookies["Shopby"]["OrderNo"] == null)
        {
            Label1.Text = this.infotable.Rows[0]["message27"].ToString();
            return;
        }
        string lng = Request.Cookies["Shopby"]["OrderNo"];

        DataTable DT_cart = ACl.FondCartno(lng);
        // With no matching cart, a message is written and Response.End stops the request.
        if (DT_cart.Rows.Count < 1)
        {
            Response.Write("对不起！此购物车已存在！");
            Response.End();

        }
        string cart_id = DT_cart.Rows[0]["id"].ToString();
        DataTable dt = OCl.GetPaypayIs(cart_id);

        DataRow[] dr = dt.Select();
        // If an order is already linked to this cart, the first such row is deleted before a new
        // order is built.
        if (dr.Length > 0)
        {
            int ss = Convert.ToInt32(dt.Rows[0]["id"]);
            OCl.DeleteByID(ss);

        }

        string UserName = buser.GetLogin().UserName;

        //增加***************************************
        int userid = DataConverter.CLng(Request.Form["prodectid"]);
        // A positive posted product id adds one unit of that product to the cart at its ShiPrice,
        // before the stock check below.
        if (userid > 0)
        {
            string lng1 = Request.Cookies["Shopby"]["OrderNo"].ToString();
            M_Products mp = bll.GetproductByid(userid);

            M_CartPro model = new M_CartPro();
            model.Addtime = System.DateTime.Now;
            model.CartID = DataConverter.CLng(ACl.FondCartno(lng1).Rows[0]["ID"]);

            model.ProID = userid;
            model.Pronum = 1;
            model.Shijia = mp.ShiPrice;
            model.Danwei = mp.ProUnit;
            model.Proname = mp.Proname;
            model.AllMoney = mp.ShiPrice;
            model.Username = UserName;
            model.Bindpro = "";
            Cll.Add(model);
        }

        //*********************************************
        int k = 0;
        string pname = "";
        int userid1 = 0;
        // With a logged-in name, the numeric user id is looked up for the order; otherwise the
        // order's user name is left empty.
        if (buser.GetLogin().UserName != null)
        {
            M_UserInfo up = buser.GetUserByName(buser.GetLogin().UserName);
            userid1 = up.UserID;
        }
        else
        {
            UserName = "";
        }
        if (DT_cart.Rows.Count > 0)
        {
            int c_ID = DataConverter.CLng(DT_cart.Rows[0]["id"]);
            DataTable dt_cart_pro = Cll.GetCartProCartID(c_ID);

            for (int i = 0; i < dt_cart_pro.Rows.Count; i++)
            {
                int Pro_num = DataConverter.CLng(dt_cart_pro.Rows[i]["Pronum"]);
                int pro_id = DataConverter.CLng(dt_cart_pro.Rows[i]["ProID"]);



                M_Products mp = bll.GetproductByid(pro_id);

                int allowed = mp.Allowed;
                // Stock is checked only for products with JisuanFs 1 and Allowed 0. Because SY_num
                // <= 0 counts as short, stock must exceed the quantity: Stock 5 with Pronum 5
                // gives 0 and flags the product.
                if (mp.JisuanFs == 1 && allowed == 0)
                {
                    int SY_num = mp.Stock - Pro_num;
                    if (SY_num <= 0)
                    {
                        k = k + 1;
                        // Short product names are joined with "、", leaving a trailing separator
                        // before message26.
                        pname += dt_cart_pro.Rows[i]["Proname"] + "、";
                    }
                }


            }
            // The order is created only when no product was flagged.
            if (k == 0)
            {

                int cart_info_id = DataConverter.CLng(DT_cart.Rows[0]["id"].ToString());
                string uname = DT_cart.Rows[0]["Username"].ToString();
                string cartid = DT_cart.Rows[0]["Cartid"].ToString();
                int userID = DataConverter.CLng(DT_cart.Rows[0]["Userid"].ToString());
                DateTime Addtime = DataConverter.CDate(DT_cart.Rows[0]["Addtime"].ToString());
                string getip = DT_cart.Rows[0]["Getip"].ToString();
                // The order total starts from the cart row's AllMoney.
                double moneys = DataConverter.CDouble(DT_cart.Rows[0]["AllMoney"].ToString());
                int Pro_alltol = DataConverter.CLng(DT_cart.Rows[0]["Pronum"].ToString());

                // The order number is "DD" followed by the year, month, day, hour, minute, second
                // and millisecond with no zero padding, so its length varies. GetOrderbyOrderNo
                // later uses it to find the saved row.
                string ordernos = "DD" + Convert.ToString(DateTime.Now.Year) + Convert.ToString(DateTime.Now.Month) + Convert.ToString(DateTime.Now.Day) + Convert.ToString(DateTime.Now.Hour) + Convert.ToString(DateTime.Now.Minute) + Convert.ToString(DateTime.Now.Second) + Convert.ToString(DateTime.Now.Millisecond);

                M_OrderList modelo = new M_OrderList();
                modelo.id = 0;
                modelo.Receiver = DataSecurity.FilterBadChar(Request.Form["Receiver"]); //收件人*
                modelo.Jiedao = DataSecurity.FilterBadChar(Jiedao.Text);
                modelo.Email = DataSecurity.FilterBadChar(Email.Text);  //邮箱
                modelo.Invoice = " ";
                modelo.city = "";
                modelo.Phone = DataSecurity.FilterBadChar(Phone.Text);   //收件人电话
                modelo.ZipCode = DataSecurity.FilterBadChar(ZipCode.Text);   //邮编
                modelo.Delivery = DataConverter.CLng(Request.Form["Delivery"]);
                modelo.OrderNo = ordernos;
                modelo.Reuser = DataSecurity.FilterBadChar(Request.Form["Receiver"]);
                modelo.Rename = UserName;
                modelo.Guojia = "";
                modelo.Shengfen = "";
                modelo.Chengshi = "";
                modelo.Diqu = "";
                modelo.Outstock = 0;
                modelo.Ordermessage = "";
                modelo.Merchandiser = "";
                modelo.Internalrecords = "";

                M_UserInfo n_mu = buser.GetLogin();



                M_Card n_mc = bc.SelectUser(n_mu.UserID);
                // The discount applies only when the user has a card with id > 0, CardState 2, and
                // a CircumscribeTime not yet passed, and the user id is positive.
                if (n_mc.Card_ID > 0 && n_mc.CardState == 2 && n_mc.CircumscribeTime >= DateTime.Now && n_mu.UserID > 0)
                {
                    M_CardType n_mct = bcType.SelectType(n_mc.VIPType);
                    Response.Write("<script language=javascript>alert('你已激活VIP卡，享受优惠:" + n_mct.typename + n_mu.UserID + "'); </script>");
                    // For example, with iscount 0.1, a total of 200 becomes 200 * 0.9 = 180.
                    moneys = moneys * (1 - DataConverter.CDouble(n_mct.iscount));
                    modelo.IsCount = true;
                }
                else
                {
                    modelo.IsCount = false;
                }


                // Ordersamount and Specifiedprice both receive the total after any discount.
                modelo.Ordersamount = moneys;


                modelo.Receivablesamount = 0;
                modelo.Specifiedprice = moneys;//金额
                modelo.Freight = 0;     //邮费
                modelo.Developedvotes = 0;  //积分卡
                modelo.OrderStatus = 0;
                modelo.StateLogistics = 0;
                modelo.Signed = 0;      //确认收件
                modelo.Settle = 0;      //是否结算
                modelo.Aside = 0;       //是否搁置
                modelo.Suspended = 0;   //是否挂起
                modelo.Ordertype = 0;   //是代购单*
                modelo.AddTime = System.DateTime.Now;
                modelo.AddUser = UserName;
                modelo.Userid = DataConverter.CLng(userid1);
                // Points come straight from the posted "jifen" value.
                modelo.Integral = DataConverter.CLng(Request.Form["jifen"]);

                modelo.Freight_remark = "";//邮费备注
                modelo.Balance_price = 0;//预存款使用金额
                modelo.Balance_remark = "";//预存款使用备注 

                modelo.Mobile = 0;
                // Add reports success as a bool; on failure message24 is shown.
                if (OCl.Add(modelo))
                {
                    // The new order's id is read back by its generated number; if it is not found,
                    // message23 is shown.
                    DataTable dt_order = OCl.GetOrderbyOrderNo(ordernos);
                    if (dt_order.Rows.Count > 0)
                    {
                        int id = DataConverter.CLng(dt_order.Rows[0]["id"]);

                        int cart_id1 = DataConverter.CLng(DT_cart.Rows[0]["id"]);

                        DataTable UPcart_pro = Cll.GetCartProCartID(cart_id1);
                        for (int j = 0; j < UPcart_pro.Rows.Count; j++)
                        {
                            //判断产品库存是否有限**********修改商品库存
                            int m_num = DataConverter.CLng(UPcart_pro.Rows[j]["Pronum"].ToString());
                            int p_sid = DataConverter.CLng(UPcart_pro.Rows[j]["ProID"].ToString());

                            M_Products mp = bll.GetproductByid(p_sid);
                            // Every product with JisuanFs 1 has its stock lowered here, whatever
                            // its Allowed value. The new stock is written as an absolute value,
                            // for example 8 - 3 = 5.
                            if (mp.JisuanFs == 1)
                            {
                                int SY_snum = mp.Stock - m_num;

                                bll.ProUpStock(p_sid, SY_snum);
                            }

                        }

                        int id1 = DataConverter.CLng(dt_order.Rows[0]["id"]);
                        // The cart items are relinked to the new order id before the cart row
                        // itself is deleted.
                        Cll.UpCartProorcode(id1, cart_info_id);
                        ACl.DeleteByID(cart_info_id);
                        Label1.Text = this.infotable.Rows[0]["message22"].ToString() + ordernos + "!";
                        Session["city"] = "";


                        string CNY = "";
                        DataSet DS1 = mll.GetMoney("GBP");
                        // This check runs after the order is saved and the cart removed; a missing
                        // GBP rate ends the request without a redirect.
                        if (DS1.Tables[0].Select().Length < 1)
                        {
                            Response.Write("对不起！请到货币管理添加英磅货币！");
                            Response.End();
                        }
                        else
                        {
                            CNY = DS1.Tables[0].Rows[0]["Money_rate"].ToString();

                        }

                        // Formats to two decimals, so 180 becomes "180.00".
                        string TmpStr1 = moneys.ToString("f2");

                        // Any "page" query value sends the user to the GBP page with the rate;
                        // otherwise the domestic page is used.
                        if (Request.QueryString["page"] != null)
                        {
                            Response.Write("<script language=javascript>location.href='EngliMoney.htm?OrderCode=" + ordernos + "&money=" + TmpStr1 + "&rate=" + CNY + "';</script>");

                            return;
                        }
                        else
                        {
                            Response.Write("<script language=javascript>location.href='ChinaMoney.htm?OrderCode=" + ordernos + "&money=" + TmpStr1 + "';</script>");

                            return;
                        }



                    }
                    else
                    {
                        this.Label1.Text = this.infotable.Rows[0]["message23"].ToString();
                    }
                }
                else
                {
                    this.Label1.Text = this.infotable.Rows[0]["message24"].ToString();
                }
            }
            else
            {
                // Lists the products with too little stock between message25 and message26 and
                // disables the submit button.
                Label1.Text = this.infotable.Rows[0]["message25"].ToString() + pname + this.infotable.Rows[0]["message26"].ToString();

                Button1.Enabled = false;
            }
        }
        else
        {
            Label1.Text = this.infotable.Rows[0]["message27"].ToString();
            Button1.Enabled = false;
        }
    }


    /// <summary>
    /// Card and card-type services used by the VIP discount check in Button1_Click.
    /// </summary>
    private B_Card bc = new B_Card();
    private B_CardType bcType = new B_CardType();
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        int userid = buser.GetLogin().UserID;
        M_Uinfo mp = buser.GetUserBaseByuserid(userid);
        // "addre2" fills the address from the user's profile; any other choice clears it for
        // manual entry.
        if (RadioButtonList1.SelectedValue.Equals("addre2"))
        {
            Jiedao.Text = mp.Address;

        }
        else
        {
            Jiedao.Text = "";
        }
    }
}

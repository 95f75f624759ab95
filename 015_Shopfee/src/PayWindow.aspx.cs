/*
 * Shows one order's payment details and opens a payment page for it. On the first request,
 * Page_Load takes the order id from the "sid" query value and reads that order's OrderNo. It then
 * finds the matching row through Getsouchinfo, loads that row's order and fills the labels.
 * Button3_Click repeats the same lookup and builds a payment URL from RadioButtonList1 and
 * RadioButtonList2. It opens that URL in a new window and disables the button.
 * RadioButtonList1_SelectedIndexChanged shows RadioButtonList2 only when option "2" is chosen.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

public partial class User_Shopfee_PayWindow : System.Web.UI.Page
{

    protected B_OrderList oll = new B_OrderList();
    protected B_MoneyManage mll = new B_MoneyManage();

    protected void Page_Load(object sender, EventArgs e)
    {


        if (!IsPostBack)
        {
            string sid = Request.QueryString["sid"];
            string id = oll.GetOrderListByid(DataConverter.CLng(sid)).OrderNo;
            DataTable DT = oll.Getsouchinfo(1, id.ToString());
            if (DT != null && DT.Rows.Count > 0)
            {
                int ordid = DataConverter.CLng(DT.Rows[0]["id"] + "");

                EvreTix.Model.M_OrderList modelo = oll.GetOrderListByid(ordid);

                Label1.Text = modelo.OrderNo;
                TextBox2.Text = modelo.Ordersamount.ToString();
                Label5.Text = modelo.Service_charge + "";
                Label4.Text = modelo.Ordersamount.ToString();
                Label7.Text = modelo.Freight.ToString();
                TextBox1.Text = modelo.Balance_price.ToString();
                Label8.Text = modelo.Balance_remark;
                Label9.Text = modelo.Freight_remark;

                // A status of 1 means the remittance is recorded, so the pay button is disabled;
                // any other value leaves it enabled.
                if (modelo.Paymentstatus == 1)
                {
                    Label6.Text = "<font color=blue>已经汇款</font>";
                    Button3.Enabled = false;

                }
                else
                {
                    Label6.Text = "<font color=red>等待汇款</font>";
                    Button3.Enabled = true;
                }


            }

        }

        // This runs on every request, postbacks included, so Label3 always shows whatever TextBox2
        // holds; on the first load that is the order amount.
        Label3.Text = TextBox2.Text;
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        string url = "";
        string sid = Request.QueryString["sid"];
        string id = oll.GetOrderListByid(DataConverter.CLng(sid)).OrderNo;
        DataTable DTor = oll.Getsouchinfo(1, id.ToString());
        int ordid = 0;
        string money = "";
        if (DTor != null && DTor.Rows.Count > 0)
        {

            // If no row is found, ordid stays 0 and money stays an empty string in the URLs below.
            ordid = DataConverter.CLng(DTor.Rows[0]["id"]);
            // The amount comes from the stored order, not from the possibly edited TextBox2.
            money = oll.GetOrderListByid(ordid).Ordersamount.ToString();

        }



        //国内
        if (RadioButtonList1.SelectedValue == "1")
        {
            url = "ChinaMoney.htm?OrderCode=" + Label1.Text + "&money=" + money;
        }

        if (RadioButtonList1.SelectedValue == "2")
        {
            if (RadioButtonList2.SelectedValue == "1")//英磅
            {
                string CNY = "";
                DataSet DS1 = mll.GetMoney("GBP");
                // With no GBP row, the message is written and Response.End stops the request, so
                // no URL is opened.
                if (DS1.Tables[0].Select().Length < 1)
                {
                    Response.Write("对不起！请到货币管理添加英磅货币！");
                    Response.End();
                }
                else
                {
                    CNY = DS1.Tables[0].Rows[0]["Money_rate"].ToString();

                }

                url = "EngliMoney.htm?OrderCode=" + Label1.Text + "&money=" + money + "&rate=" + CNY;

            }
            if (RadioButtonList2.SelectedValue == "2")//PAYPAL
            {
                // The PayPal URL carries the numeric sid as d, t=a, and the order number
                // Base64-encoded as n.
                url = "PaypalDefray.aspx?d="+DataConverter.CLng(sid)+"&t=a&n=" + EvreTix.Common.BaseClass.ToBase64String(Label1.Text);
            }

        }
        if (RadioButtonList1.SelectedValue == "3")//个人汇款
        {
            // Same target as the PayPal branch, but without the t parameter.
            url = "PaypalDefray.aspx?d=" + DataConverter.CLng(sid) + "&n=" + EvreTix.Common.BaseClass.ToBase64String(Label1.Text);
        }
        // When no branch matched, url is still an empty string here.
        Response.Write("<script>window.open('" + url + "')</script>");
        Button3.Enabled = false;

    }
    protected void RadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (RadioButtonList1.SelectedValue == "2")
        {
            RadioButtonList2.Visible = true;
        }
        else
        {
            RadioButtonList2.Visible = false;
        }
    }
}

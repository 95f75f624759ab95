/*
 * Runs a prepaid-card top-up page in two modes. A request with menu=server looks up the pay record
 * for the Order query value and writes a short status text: failure, success when Status is 1, or
 * still processing. Any other request reads the card fields from the posted form and takes the
 * signing key from the pay platform of the payment named by p2_Order. It then submits everything
 * through SZX.AnnulCard. When the result code is "1", the page writes a script that polls its own
 * server mode to refresh ReturnStart; any other code prints the failure code and message.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public class User_Game_PayYeeCard : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.Label pic;
    protected System.Web.UI.WebControls.Label ReturnStart;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        string menu = Request.QueryString["menu"];
        if (menu == "server")
        {
            try
            {
                string Order = Request.QueryString["Order"];
                EvreTix.BLL.B_GM_Pay bll = new EvreTix.BLL.B_GM_Pay();
                // Single quotes in Order are doubled before it goes into the filter text, and a
                // missing Order becomes an empty string.
                System.Data.DataTable dt = bll.Select_Where("paymentNum='" + (Order ?? "").Replace("'", "''") + "'", "*", "");
                if (dt == null)
                {
                    Response.Write("充值失败");
                }
                else
                {
                    if (dt.Rows.Count == 0)
                    {
                        Response.Write("充值失败");
                    }
                    else
                    {
                        try
                        {
                            // Only the first matching row's Status is read; 1 means credited, and
                            // any other number means the top-up is still pending.
                            int r4_status = EvreTix.Common.DataConverter.CLng(dt.Rows[0]["Status"]);
                            if (r4_status == 1)
                            {
                                Response.Write("充值成功");
                            }
                            else
                            {
                                Response.Write("请等待...正在充值中...");
                            }

                        }
                        catch (System.Exception)
                        {
                            if (dt.Rows.Count == 0)
                            {
                                Response.Write("充值失败");
                            }
                        }
                    }

                }



            }
            catch (System.Exception ex)
            {
                // Any lookup error is written to the page as full exception text before the
                // response ends.
                Response.Write(ex.ToString());
                Response.End();
            }
            // Ending the response here stops the request, so a polling call never reaches the form
            // handling below.
            Response.End();
        }

        string p0_Cmd = Request.Form["p0_Cmd"];
        string p1_MerId = Request.Form["p1_MerId"];
        string p2_Order = Request.Form["p2_Order"];
        string p3_Amt = Request.Form["p3_Amt"];
        string p4_verifyAmt = Request.Form["p4_verifyAmt"];
        string p5_Pid = Request.Form["p5_Pid"];
        string p6_Pcat = Request.Form["p6_Pcat"];
        string p7_Pdesc = Request.Form["p7_Pdesc"];
        string p8_Url = Request.Form["p8_Url"];
        string pa_MP = Request.Form["pa_MP"];
        string pa7_cardAmt = Request.Form["pa7_cardAmt"];
        string pa8_cardNo = Request.Form["pa8_cardNo"];
        string pa9_cardPwd = Request.Form["pa9_cardPwd"];
        string pd_FrpId = Request.Form["pd_FrpId"];
        string pr_NeedResponse = Request.Form["pr_NeedResponse"];
        string pz_userId = Request.Form["pz_userId"];
        string pz1_userRegTime = Request.Form["pz1_userRegTime"];
        // The key is found by chaining payment name to PayPlatID to pay platform; this runs before
        // the try, so a failure here is not caught by the handler below.
        string keyvalue = new EvreTix.BLL.B_PayPlat().GetPayPlatByid(new EvreTix.BLL.B_Payment().GetPaymentByName(p2_Order).PayPlatID).MD5Key;
        try
        {
            // The key is passed first, followed by every posted field in its p/pa/pd/pr/pz order.
            com.ralvatec.cmbn.SZXResult result = com.ralvatec.cmbn.SZX.AnnulCard(keyvalue, p1_MerId, p2_Order, p3_Amt, p4_verifyAmt, p5_Pid, p6_Pcat, p7_Pdesc, p8_Url, pa_MP, pa7_cardAmt, pa8_cardNo, pa9_cardPwd, pd_FrpId, pr_NeedResponse, pz_userId, pz1_userRegTime);

            if (result.R1_Code == "1")
            {
                Response.Write("正在充值中请等待！");
                pic.Text = "<img src='../../images/prot.gif' id='imgid' /><br>";
                Response.Write("<script language=\"javascript\" src=\"ajaxrequest.js\"></script>");
                Response.Write("<script>\r\n");
                Response.Write("var ajax = new AJAXRequest;\r\n");
                Response.Write("ajax.update(\r\n");
                Response.Write("   //要更新的对象\r\n");
                Response.Write("    \"ReturnStart\",\r\n");
                Response.Write("    //请求的URL\r\n");
                // The poll passes R6_Order back as Order, which the server mode matches against
                // paymentNum.
                Response.Write("    \"PayYeeCard.aspx?menu=server&Order=" + result.R6_Order + "\",\r\n");
                Response.Write("    //更新间隔\r\n");
                // The update interval is 3000 ms, so the status text refreshes every three
                // seconds.
                Response.Write("    3000\r\n");
                Response.Write(");\r\n");
                Response.Write("    </script>\r\n");

            }
            else
            {
                // The raw code and return message are always shown; codes 11, 7 and 61 also get a
                // duplicate-order, invalid-card or account-not-opened note.
                Response.Write("充值失败，失败原因： [" + result.R1_Code + "]" + result.Rq_ReturnMsg);
                if (result.R1_Code == "11")
                {
                    Response.Write("-订单号重复");
                }
                else if (result.R1_Code == "7")
                {
                    Response.Write("-卡密无效");
                }
                else if (result.R1_Code == "61")
                {
                    Response.Write("-账户未开通");
                }

                // Emptying ReturnStart leaves no polling status on a failed submission.
                ReturnStart.Text = "";
            }

        }
        catch (System.Exception ex)
        {
            Response.Write(ex.ToString());
        }
    }
}

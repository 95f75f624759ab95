/*
 * Shows the logged-in user's payment orders with Status 1, IsHidden 0, IsSend 0 and GMID equal to
 * the user's ID, 20 rows per page. The list can be filtered by area, game account, pay platform
 * and pay-time range. Page_Load fills the platform and area lists, each with an extra "0" entry
 * meaning all, then binds the unfiltered orders. search_Click builds a longer where clause and
 * rebinds. Bind takes the page number from the posted page list or the Currentpage query value and
 * sets the pager links and counters; GetResult and GetCardNum are public helpers turning row
 * values into display text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;

namespace EvreTix.WebSite.User
{
    public partial class Payment : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by Page_Load and search_Click, which both pass a where clause text to
        /// SelectOrder.
        /// </summary>
        B_GM_Pay bll = new B_GM_Pay();
        public string areaName = "";
        /// <summary>
        /// Reset in every Page_Load, so search_Click sees the logged-in user's ID on a postback.
        /// </summary>
        M_UserInfo mu = new M_UserInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            B_User buser = new B_User();
            buser.CheckIsLogin();
            mu = buser.GetLogin();
            if (!Page.IsPostBack)
            {
                B_Game_Area bl = new B_Game_Area();
                M_Game_Area mg = new M_Game_Area();
                DataTable dt = new DataTable();
                dt = bll.SelectOrder(" where GMID=" + mu.UserID + " and Status=1 and IsHidden=0 and IsSend =0");
                // The user's group decides which pay platforms appear in the list.
                int groupID = buser.GetUserByUserID(mu.UserID).GroupID;
                B_PayPlat bp = new B_PayPlat();
                payPlat.DataSource = bp.GetPayPlatByGroup(groupID);
                payPlat.DataBind();
                // The all-option with value 0 is appended after binding, so it sits last but is
                // selected; search_Click treats 0 as no filter.
                payPlat.Items.Add(new ListItem("所有支付方式", "0", true));
                payPlat.SelectedValue = "0";
                DataTable dtArea = new DataTable();
                dtArea = bl.searchAreaByGMID(mu.UserID);
                // The area list is bound and gets its all-option only when the user has at least
                // one area.
                if (dtArea != null && dtArea.Rows.Count > 0)
                {
                    Area.DataSource = dtArea;
                    Area.DataBind();
                    Area.Items.Add(new ListItem("所有分区", "0", true));
                    Area.SelectedValue = "0";
                }
                if (dt != null)
                {
                    Bind(dt);
                }
                // Bind has already added the page numbers to DropDownList1 on this first load, so
                // the query's page is selected only if it is one of them.
                if (Request.QueryString["Currentpage"] != null)
                {
                    string Currentpage = Request.QueryString["Currentpage"];
                    if (DropDownList1.Items.FindByValue(Currentpage) != null)
                    {
                        DropDownList1.SelectedValue = Currentpage;
                    }
                }
            }
        }
        protected void search_Click(object sender, EventArgs e)
        {
            // Starts from the same base filter as Page_Load and appends each chosen filter with
            // and; numeric values pass through Convert.ToInt32 and the game account has its single
            // quotes doubled.
            string strwhere = " where GMID=" + mu.UserID + " and Status=1 and IsHidden=0 and IsSend =0";
            if (Area.SelectedValue != null && Area.SelectedValue != "0")
            {
                strwhere += " and AreaID=" + Convert.ToInt32(Area.SelectedValue);
            }
            if (GameNum.Text.Trim() != "")
            {
                strwhere += " and GameUser='" + GameNum.Text.Trim().Replace("'", "''") + "'";
            }
            if (payPlat.SelectedValue != null && payPlat.SelectedValue != "0")
            {
                strwhere += " and PayPlatID=" + Convert.ToInt32(payPlat.SelectedValue);
            }
            if (startDate.Text.Trim() != "" && endDate.Text.Trim() != "")
            {
                // With both dates given but start after end, no date filter is added and an alert
                // is written, yet the search still runs with the other filters.
                if (Convert.ToDateTime(startDate.Text) <= Convert.ToDateTime(endDate.Text))
                {
                    // The dates are written into the text in the server culture's default DateTime
                    // format.
                    strwhere += " and PayTime >='" + Convert.ToDateTime(startDate.Text) + "' and PayTime<='" + Convert.ToDateTime(endDate.Text) + "'";
                }
                else
                {
                    Response.Write("<script>alert('开始时间大于结束时间,请重新输入时间！');</script>");
                }
            }
            else if (startDate.Text.Trim() != "" && endDate.Text.Trim() == "")
            {
                strwhere += " and PayTime >='" + Convert.ToDateTime(startDate.Text) + "'";
            }
            else if (startDate.Text.Trim() == "" && endDate.Text.Trim() != "")
            {
                strwhere += " and PayTime<='" + Convert.ToDateTime(endDate.Text) + "'";
            }
            DataTable dt2 = new DataTable();
            dt2 = bll.SelectOrder(strwhere);
            if (dt2 != null)
            {
                Bind(dt2);
            }
        }
        private void Bind(DataTable dd)
        {
            int intCurrentPage;
            // On a postback the posted page list value wins; otherwise CurrentPage comes from the
            // query, matched without regard to case, so the Currentpage links work, and a missing
            // value converts to 0.
            if (Request.Form["DropDownList1"] != null)
            {
                intCurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
            }
            else
            {
                intCurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
            }
            // E.g. the first-page link sends Currentpage=0, which becomes page 1.
            if (intCurrentPage <= 0)
                intCurrentPage = 1;
            DataTable data = dd;
            System.Web.UI.WebControls.PagedDataSource objPage = new System.Web.UI.WebControls.PagedDataSource();
            objPage.DataSource = data.DefaultView;
            objPage.AllowPaging = true;
            objPage.PageSize = 20;//每页记录数
            // CurrentPageIndex is zero-based: page 3 shows rows 41 to 60.
            objPage.CurrentPageIndex = intCurrentPage - 1;
            //绑定数据
            gvCard.DataSource = objPage;
            gvCard.DataBind();
            // Allnum shows the total row count over all pages.
            Allnum.Text = data.DefaultView.Count.ToString();
            //-------------------------------------------------------
            //设置按钮 
            //-------------------------------------------------------
            int PageCount = objPage.PageCount;         //总页数；

            int PageUp = intCurrentPage - 1;           //上一页；
            int PageDown = intCurrentPage + 1;         //下一页；
            int PageLast = PageCount;                  //尾页；        
            //首页，上一页，下一页，尾页；
            if (PageCount <= intCurrentPage)
            {
                PageDown = PageCount;
                Downpage.Enabled = false;
            }
            else
            {
                Downpage.Enabled = true;
            }
            if (PageUp <= 0)
            {
                PageUp = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            // These links reload the page with a new Currentpage and no post of the page list, so
            // the query value picks the page.
            Toppage.Text = "<a href=?Currentpage=0>首页</a>";
            Nextpage.Text = "<a href=?Currentpage=" + PageUp.ToString() + ">上一页</a>";
            Downpage.Text = "<a href=?Currentpage=" + PageDown.ToString() + ">下一页</a>";
            Endpage.Text = "<a href=?Currentpage=" + PageLast.ToString() + ">尾页</a>";
            Nowpage.Text = intCurrentPage.ToString();
            PageSize.Text = PageCount.ToString();
            pagess.Text = objPage.PageSize.ToString();
            // Page numbers are added only on first load, so after a search postback the list keeps
            // the first load's page count.
            if (!Page.IsPostBack)
            {
                for (int i = 1; i <= PageCount; i++)
                {
                    DropDownList1.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// Maps the three codes to "result|send|change" text; combinations not handled, such as
        /// Status 0 with IsSend 0 and IsChange 1, or any other code, give an empty string.
        /// </summary>
        public string GetResult(string Status, string IsSend, string IsChange)
        {
            string retStr = "";

            if (Status == "0")
            {
                if (IsSend == "0")
                {
                    if (IsChange == "0")
                    {
                        retStr = "失败|未发送|未改库";
                    }
                }
                else if (IsSend == "1")
                {
                    if (IsChange == "0")
                    {
                        retStr = "失败|已发送|未改库";
                    }
                    else if (IsChange == "1")
                    {
                        retStr = "失败|已发送|已改库";
                    }
                    else if (IsChange == "2")
                    {
                        retStr = "失败|已发送|改库失败";
                    }
                }
                else if (IsSend == "2")
                {
                    if (IsChange == "0")
                    {
                        retStr = "失败|发送失败|未改库";
                    }
                    else if (IsChange == "1")
                    {
                        retStr = "失败|发送失败|已改库";
                    }
                    else if (IsChange == "2")
                    {
                        retStr = "失败|发送失败|改库失败";
                    }
                }
            }
            else if (Status == "1")
            {
                if (IsSend == "0")
                {
                    if (IsChange == "0")
                    {
                        retStr = "成功|未发送|未改库";
                    }
                }
                else if (IsSend == "1")
                {
                    if (IsChange == "0")
                    {
                        retStr = "成功|已发送|未改库";
                    }
                    else if (IsChange == "1")
                    {
                        retStr = "成功|已发送|已改库";
                    }
                    else if (IsChange == "2")
                    {
                        retStr = "成功|已发送|改库失败";
                    }
                }
                else if (IsSend == "2")
                {
                    if (IsChange == "0")
                    {
                        retStr = "成功|发送失败|未改库";
                    }
                    else if (IsChange == "1")
                    {
                        retStr = "成功|发送失败|已改库";
                    }
                    else if (IsChange == "2")
                    {
                        retStr = "成功|发送失败|改库失败";
                    }
                }
            }

            return retStr;
        }

        public string GetCardNum(string cardNum)
        {
            string returnStr = "";
            // A single space marks an order without card numbers, shown as online banking;
            // otherwise commas become line breaks, e.g. "A,B" gives "A</br>B".
            if (cardNum == " ")
            {
                returnStr = "网银支付";
            }
            else
            {
                returnStr = cardNum.Replace(",", "</br>");
            }
            return returnStr;
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Currentpage is carried in the URL, so the new request binds the base list from
            // Page_Load without the search filters.
            Response.Redirect(Request.Path + "?Currentpage=" + DropDownList1.SelectedValue);
        }
    }
}

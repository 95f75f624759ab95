/*
 * Shows the admin order list with search, a filter by order type and paging, and deletes the
 * checked orders. Page_Load checks login and permission and reads the page number. It then picks
 * one data source: a keyword search, an order-type filter or all orders. It binds ten rows per
 * page, builds first, previous, next and last links that carry the filter in the query string, and
 * totals order amounts through getshijiage. The public helpers each load an order or a currency
 * and return an HTML fragment. The delete handler puts stock back for counted products before it
 * removes the orders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Common;

namespace Evretix.Website.User.Shopfee
{
    public partial class OrderList : System.Web.UI.Page
    {
        B_OrderList bll = new B_OrderList();//调用数据逻辑类
        B_Node bNode = new B_Node();
        B_Model bmode = new B_Model();
        B_Products Pll = new B_Products();
        B_CartPro Cll = new B_CartPro();
        B_Delivier dll = new B_Delivier();
        B_MoneyManage mm = new B_MoneyManage();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            //防止强行登陆
            EvreTix.BLL.B_Admin badmin = new EvreTix.BLL.B_Admin();
            badmin.CheckMulitLogin();
            if (badmin.ChkPermissions("OrderList") == false)
            {
                EvreTix.Common.function.WriteErrMsg("没有权限进行此项操作");
            }
            int pagenow;
            // A value posted from the page selector wins over the link's page number. The links
            // write "Currentpage" while this line reads "CurrentPage"; this still works because
            // ASP.NET matches query keys without regard to case.
            if (Request.Form["DropDownList1"] != null)
            {
                pagenow = Convert.ToInt32(Request.Form["DropDownList1"]);
            }
            else
            {
                pagenow = Convert.ToInt32(Request.QueryString["CurrentPage"]);
            }
            // A missing value converts to 0 and lands here, as does the 0 that the first-page link
            // sends, so both show page 1.
            if (pagenow <= 0)
            {
                pagenow = 1;
            }
            //订单类型的快速查询
            DataTable dt;
            int ddocttype = 0;//订单类型编号
            // The quick type can arrive by form post or by query string, so both are read.
            int typeid = DataConverter.CLng(Request.Form["quicksouch"]);
            int typeid2 = DataConverter.CLng(Request.QueryString["quicksouch"]);
            //要先判定是快速查询订单的类型订单还是查询中的快速转换
            if (typeid > 0 && typeid2 == 0)
            {
                ddocttype = typeid;
            }
            else if (typeid == 0 && typeid2 > 0)
            {
                ddocttype = typeid2;
            }
            else
            {
                ddocttype = 0;
            }
            //得到参加查询的类,和查询关键字
            int table = DataConverter.CLng(Request.QueryString["souchtable"]);
            // The key is HTML-encoded once here, and the encoded form is used both for the search
            // and for rebuilding the paging links.
            string key = EvreTix.Common.function.HtmlEncode(Request.QueryString["souchkey"]);
            //唯一值判断的变量,判断是否查询和查询切换的一个关键因素
            string menu = Request.QueryString["menu"];
            //查询值的状态子保持
            souchtable.Text = table.ToString();
            // The labels echo the current filter so the next request can carry it forward.
            quicksouch.Text = ddocttype.ToString();

            // A keyword search with a non-empty key takes precedence over the type filter.
            if ((menu == "souch") && (key != ""))
            {
                //文章查询状态保持
                souchkey.Text = key;
                dt = bll.Getsouchinfo(table, key);
            }
            //入过不是查询那么就直接绑定数据列表,查询参照类.关键判断条件在sql语句中
            else if (ddocttype > 0)
            {
                dt = bll.GetOrderListtype(ddocttype);
            }
            else
            {
                dt = bll.GetOrderListAll();
            }
            // Paging happens in memory over the whole DataTable, and CurrentPageIndex is
            // zero-based, hence pagenow - 1.
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = dt.DefaultView;
            pds.AllowPaging = true;//启用分页
            pds.PageSize = 10;//设置每页显示的记录
            pds.CurrentPageIndex = pagenow - 1;//设置当前页的索引
            Orderlisttable.DataSource = pds;
            Orderlisttable.DataBind();
            //标签统计当前页面数含翻页数
            Allnum.Text = dt.DefaultView.Count.ToString();
            //下面开始计算查询页的分页相关
            int pagecount = pds.PageCount;
            // pages is the previous page number and pagedown the next one. With page 3 of 5 they
            // become 2 and 4.
            int pages = pagenow - 1;
            int pagedown = pagenow + 1;
            int endpage = pagecount;
            // On the last page, next is clamped to the last page and its link is disabled. With
            // page 5 of 5, pagedown stays 5.
            if (pagecount <= pagenow)
            {
                pagedown = pagecount;
                Downpage.Enabled = false;
            }
            else
            {
                Downpage.Enabled = true;
            }
            // On page 1 the previous link, which is the control named Nextpage with the text 上一页,
            // is disabled.
            if (pages <= 0)
            {
                pages = 0;
                Nextpage.Enabled = false;
            }
            else
            {
                Nextpage.Enabled = true;
            }
            //计算查询结果的总金额
            double Moneythis = 0;
            // The total covers every row of the current result, not only the visible page, and
            // each row costs order lookups in getshijiage.
            int sall2 = 0;
            string monwthisa = "";
            sall2 = dt.Rows.Count;
            for (int kk = 0; kk < sall2; kk++)
            {
                Moneythis += Convert.ToDouble(getshijiage(dt.Rows[kk]["id"].ToString()));
            }
            monwthisa = Moneythis.ToString();
            // ".00" is added only when there is no decimal point, so 250 shows as "250.00" while
            // 250.5 stays "250.5".
            if (monwthisa.IndexOf(".") == -1)
            {
                monwthisa = Moneythis + ".00";
            }
            thisall.Text = monwthisa.ToString();
            //查询查询所有的总金额
            try
            {
                // This grand total ignores the active filter. If any lookup throws, the exception
                // is swallowed and allall keeps its previous text.
                DataTable dtdos = bll.GetOrderListAll();
                double Moneyall = 0;
                for (int oo = 0; oo < dtdos.Rows.Count; oo++)
                {
                    Moneyall += Convert.ToDouble(getshijiage(dtdos.Rows[oo]["id"].ToString()));
                }
                monwthisa = Moneyall.ToString();
                if (monwthisa.IndexOf(".") == -1)
                {
                    monwthisa = monwthisa + ".00";
                }
                allall.Text = monwthisa.ToString();
            }
            catch (Exception)
            { }

            // Every link repeats the type, search table, key and menu so the same result set is
            // paged.
            Toppage.Text = "<a href=?quicksouch=" + ddocttype + "&souchtable=" + table + "&souchkey=" + key + "&menu=" + menu + "&Currentpage=0>首页</a>";
            Nextpage.Text = "<a href=?quicksouch=" + ddocttype + "&souchtable=" + table + "&souchkey=" + key + "&menu=" + menu + "&Currentpage=" + pages + ">上一页</a>";
            Downpage.Text = "<a href=?quicksouch=" + ddocttype + "&souchtable=" + table + "&souchkey=" + key + "&menu=" + menu + "&Currentpage=" + pagedown + ">下一页</a>";
            Endpage.Text = "<a href=?quicksouch=" + ddocttype + "&souchtable=" + table + "&souchkey=" + key + "&menu=" + menu + "&Currentpage=" + endpage + ">尾页</a>";
            PageSize.Text = pagecount.ToString();
            Nowpage.Text = pagenow.ToString();
            pagess.Text = pds.PageSize.ToString();
            // The page numbers are added only on the first load because the dropdown's items
            // survive postbacks in view state, and adding them again would duplicate them.
            if (!this.Page.IsPostBack)
            {
                for (int i = 1; i <= pagecount; i++)
                {
                    DropDownList1.Items.Add(i.ToString());
                }
            }
        }

        /// <summary>
        /// Rounds to two decimals and pads whole numbers. "12" gives "12.00", "3.456" gives "3.46",
        /// and "3.5" stays "3.5".
        /// </summary>
        public string formatcs(string money)
        {
            string fff;
            //取得小数点后两位的值
            double yynume = DataConverter.CDouble(money);
            double ddd = Math.Round(yynume, 2);
            fff = ddd.ToString();
            if (fff.IndexOf(".") == -1)
            {
                fff = fff + ".00";
            }
            return fff;
        }
        public string getMoney_sign(string money_code)
        {
            // Only the first matching currency row is used. An unknown code yields "".
            DataTable dt = mm.GetMoney(money_code).Tables[0];
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["money_sign"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// selects picks the label set: 0 for confirmation, 1 for remittance, 2 for shipping. A zt
        /// of 1 gives the blue done label and any other zt gives the red pending label. A selects
        /// value outside 0 to 2 returns "".
        /// </summary>
        public string formatzt(string zt, string selects)
        {
            string res = "";
            int ztid = DataConverter.CLng(zt);//订单转态值
            int sle = DataConverter.CLng(selects);//真协议状态的0开并状态,1开启完成状态
            switch (sle)
            {
                case 0:
                    switch (ztid)
                    {
                        case 0:
                            res = "<font color=red>等待确认</font>";
                            break;
                        case 1:
                            res = "<font color=blue>已经确认</font>";
                            break;
                        default:
                            res = "<font color=red>等待确认</font>";

                            break;


                    }
                    break;

                case 1:
                    switch (ztid)
                    {
                        case 0:
                            res = "<font color=red>等待汇款</font>";
                            break;
                        case 1:
                            res = "<font color=blue>已经汇款</font>";
                            break;
                        default:
                            res = "<font color=red>等待汇款</font>";
                            break;

                    }
                    break;
                case 2:
                    switch (ztid)
                    {
                        case 0:
                            res = "<font color=red>配送中</font>";
                            break;
                        case 1:
                            res = "<font color=blue>已发货</font>";
                            break;
                        default:
                            res = "<font color=red>配送中</font>";
                            break;
                    }
                    break;



            }
            return res;
        }
        public string getorderno(string id)
        {
            string ooo;//返回订单连接
            int idnum = DataConverter.CLng(id);//得到相应的ID
            EvreTix.Model.M_OrderList omod = bll.GetOrderListByid(idnum);
            // An Aside value of 1 marks the order as archived, and its number is drawn in grey.
            int OrderSet = omod.Aside;//取出订单存档值
            //判断订单的存档值
            if (OrderSet == 1)
            {
                ooo = "<a href=\"OrderlistinfoDgou.aspx?id=" + omod.id + "\"><font color=#cccccc>" + omod.OrderNo + "</font></a>";
            }
            else
            {
                ooo = "<a href=\"OrderlistinfoDgou.aspx?id=" + omod.id + "\">" + omod.OrderNo + "</a>";
            }
            return ooo;
        }


        /// <summary>
        /// Resolves the order id to its order number, then sums ordersamount over the rows with
        /// that number and formats the sum with two decimals. Rows of 10 and 5.5 give "15.50".
        /// </summary>
        public string getshijiage(string id)
        {
            int idid = DataConverter.CLng(id);
            EvreTix.Model.M_OrderList ommm = bll.GetOrderListByid(idid);
            DataTable ddt = bll.GetOrderbyOrderNo(ommm.OrderNo);
            object cccmoney = ddt.Compute("sum(ordersamount)", "orderno='" + ommm.OrderNo + "'");
            return DataConverter.CDouble(cccmoney).ToString("F2");
        }



        /// <summary>
        /// 0 gives a red cross, 1 gives a blue tick, and any other value gives "".
        /// </summary>
        public string fapiao(string cc)
        {
            string bb = "";
            int ll;
            ll = DataConverter.CLng(cc);
            if (ll == 0)
            {
                bb = "<font color=red>×</font>";
            }
            else if (ll == 1)
            {
                bb = "<font color=blue>√</font>";
            }
            return bb;
        }
        //对结算显示的判定
        public string Getclickbotton(string id)
        {
            // Orders that are already paid or settled get a disabled checkbox. Browsers do not
            // submit disabled inputs, so their ids never reach the delete handler.
            int iditid = DataConverter.CLng(id);
            EvreTix.Model.M_OrderList omlll = bll.GetOrderListByid(iditid);
            string ooo = "";
            int Paymentstatus = omlll.Paymentstatus;//收款状态
            int Is_set = omlll.Settle;//结算状态

            if (Paymentstatus == 1 || Is_set == 1)
            {
                ooo = "<input name=\"Item\"  disabled=\"disabled\" type=\"checkbox\"/>";
            }
            else
            {
                ooo = "<input name=\"Item\" type=\"checkbox\" value=\"" + id + "\"/>";
            }
            return ooo;
        }
        /// <summary>
        /// An empty key does nothing. Otherwise the search goes into the query string so that
        /// paging links can repeat it.
        /// </summary>
        protected void souchok_Click(object sender, EventArgs e)
        {//快速查询的提交
            string key = EvreTix.Common.function.HtmlEncode(Request.Form["souchkey"]);//快速查询关键字
            string type = Request.Form["souchtable"];//快速查询参照类.
            if (key != "")
            {   //这种方法用于在重载入查询提交的表单数据时用到
                Response.Redirect("OrderList.aspx?menu=souch&souchtable=" + type + "&souchkey=" + key + "");
            }
        }
        //修改
        protected void Button1_Click1(object sender, EventArgs e)
        {
            //得到多选框的ID
            string id = ParseIdList(Request.Form["Item"]);
            //当ID不等于空,或者不为null的时候
            if (!string.IsNullOrEmpty(id))
            {
                //把返回订单ID的值强制转换成包含订单号的表格
                DataTable diddt = bll.GetOrderbyOrderlist(id);
                // The checked boxes share the name "Item", so the posted value is a
                // comma-separated id list. ParseIdList has already reduced it to integers or to
                // "".
                int torw = diddt.Rows.Count;//订单数目行数
                //订单删除之前执行数据库中订单产品的ID和订单总数还原
                //得到每行订单的ID号
                for (int bkg = 0; bkg < torw; bkg++)
                {
                    // Stock is restored before the orders are deleted, while their cart lines can
                    // still be looked up.
                    int idhang = DataConverter.CLng(diddt.Rows[bkg]["id"]);//每行订单各的ID
                    DataTable cotable = Cll.GetCartProOrderID(idhang);//订单ID对应的表
                    //得到每一行ID号对应的订单记录表
                    for (int jjj = 0; jjj < cotable.Rows.Count; jjj++)
                    {
                        int ggpronum = DataConverter.CLng(cotable.Rows[jjj]["Pronum"]);//订单记录表中产品个数
                        int prname = DataConverter.CLng(cotable.Rows[jjj]["ProID"]);//订单记录表中产品ID
                        EvreTix.Model.M_Products pmod = Pll.GetproductByid(prname);
                        // Only products with JisuanFs equal to 1 get their stock back. For
                        // example, stock 7 and a line quantity of 3 write back 10.
                        if (pmod.JisuanFs == 1)
                        {
                            int cccoo = pmod.Stock + ggpronum;
                            Pll.ProUpStock(prname, cccoo);
                        }
                    }
                }
                //执行订单删除动作
                bll.Delorderlist(id);
                // The script both reports the result and reloads the list, so the totals and
                // paging are recomputed.
                Response.Write("<script language=javascript>alert('删除成功!');location.href='OrderList.aspx'</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('删除失败!');location.href='OrderList.aspx'</script>");
            }
        }

        /// <summary>
        /// Rejects the whole list if any piece is not an integer, so "5,,7" gives "", and it
        /// normalizes spacing, so " 5, 7" gives "5,7". Null or empty input gives "".
        /// </summary>
        private static string ParseIdList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            List<string> ids = new List<string>();
            foreach (string part in value.Split(','))
            {
                int n;
                if (!int.TryParse(part.Trim(), out n))
                {
                    return "";
                }
                ids.Add(n.ToString());
            }
            return string.Join(",", ids.ToArray());
        }
    }
}

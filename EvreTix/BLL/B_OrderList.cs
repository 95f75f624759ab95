/*
 * Reads, adds, changes and deletes order rows in ZL_Orderinfo. Lists come back newest first, by
 * descending id. Add builds its parameters by reflection, so each name in Fields must be an
 * M_OrderList property and a column. A PayPal order's number ends in an underscore and its cart
 * ID, which GetPaypayIs matches. UpCartPro hands the cart and order IDs to B_CartPro.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>订单（ZL_Orderinfo）</summary>
    public class B_OrderList
    {
        /// <summary>
        /// Used by Add for both the column list and the property lookup; a name with no matching
        /// property makes GetProperty return null and Add throw.
        /// </summary>
        private static readonly string[] Fields = { "OrderNo", "Aside", "Paymentstatus", "Settle", "Payment", "Delivery", "Outstock", "OrderStatus", "StateLogistics", "Signed",
            "Suspended", "Ordertype", "Userid", "Integral", "Developedvotes", "Mobile", "Ordersamount", "Receivablesamount", "Specifiedprice", "Freight", "Balance_price",
            "Service_charge", "IsCount", "AddTime", "Receiver", "Reuser", "Rename", "Jiedao", "Email", "Invoice", "city", "Phone", "ZipCode", "Guojia", "Shengfen",
            "Chengshi", "Diqu", "Ordermessage", "Merchandiser", "Internalrecords", "AddUser", "Freight_remark", "Balance_remark" };

        public DataTable GetOrderListAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo ORDER BY id DESC");
        }

        /// <summary>某一类型的订单</summary>
        public DataTable GetOrderListtype(int ordertype)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo WHERE Ordertype=@Ordertype ORDER BY id DESC", SqlHelper.Param("@Ordertype", ordertype));
        }

        /// <summary>查询订单；table 1 按订单号，其余（0）按收货人</summary>
        public DataTable Getsouchinfo(int table, string key)
        {
            // Only the column changes with table: 1 searches OrderNo, any other value searches
            // Reuser; the key is a parameter and must match exactly.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo WHERE " + (table == 1 ? "OrderNo" : "Reuser") + "=@Key ORDER BY id DESC", SqlHelper.Param("@Key", key));
        }

        public M_OrderList GetOrderListByid(int id)
        {
            return SqlHelper.ExecuteModel<M_OrderList>("SELECT * FROM ZL_Orderinfo WHERE id=@id", SqlHelper.Param("@id", id));
        }

        public DataTable GetOrderbyOrderNo(string orderNo)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo WHERE OrderNo=@OrderNo", SqlHelper.Param("@OrderNo", orderNo));
        }

        /// <summary>ids 为逗号分隔的订单ID</summary>
        public DataTable GetOrderbyOrderlist(string ids)
        {
            // ids goes into the IN list as written; for example, "3,7,12" selects those three
            // orders.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo WHERE id IN (" + ids + ")");
        }

        /// <summary>删除订单；ids 为逗号分隔的订单ID</summary>
        public void Delorderlist(string ids)
        {
            // Same IN-list form as GetOrderbyOrderlist; no count of deleted rows is returned.
            SqlHelper.ExecuteSql("DELETE FROM ZL_Orderinfo WHERE id IN (" + ids + ")");
        }

        public void DeleteByID(int id)
        {
            SqlHelper.ExecuteSql("DELETE FROM ZL_Orderinfo WHERE id=@id", SqlHelper.Param("@id", id));
        }

        public bool Add(M_OrderList model)
        {
            MySqlParameter[] parameters = new MySqlParameter[Fields.Length];
            // Reads each property named in Fields from the model, in the same order as the column
            // list built below.
            for (int i = 0; i < Fields.Length; i++)
                parameters[i] = SqlHelper.Param("@" + Fields[i], typeof(M_OrderList).GetProperty(Fields[i]).GetValue(model, null));
            // Column names are back-quoted so names that are MySQL keywords, such as Rename, work
            // as columns; true when a row was inserted.
            return SqlHelper.ExecuteSql("INSERT INTO ZL_Orderinfo (`" + string.Join("`, `", Fields) + "`) VALUES (@" + string.Join(", @", Fields) + ")", parameters) > 0;
        }

        /// <summary>PayPal付款时为购物车生成的订单（订单号以 "_购物车ID" 结尾）</summary>
        public bool AddPaypal(M_OrderList model)
        {
            // The cart link lives only in the OrderNo the caller sets.
            return Add(model);
        }

        /// <summary>为该购物车生成的PayPal订单</summary>
        public DataTable GetPaypayIs(string cartId)
        {
            // In LIKE, \_ is a literal underscore rather than the one-character wildcard, so cart
            // 42 matches "A1001_42" but not "A1001X42".
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Orderinfo WHERE OrderNo LIKE @No", SqlHelper.Param("@No", "%\\_" + cartId));
        }

        /// <summary>把购物车中的商品记入订单</summary>
        public void UpCartPro(int cartId, int orderId)
        {
            // Passes the arguments in B_CartPro's own order, order ID first.
            new B_CartPro().UpCartProorcode(orderId, cartId);
        }

        /// <summary>按给定的 SET 子句修改订单</summary>
        public void UpOrderinfo(string set, int id)
        {
            // set is placed into the SQL as written, e.g. "OrderStatus=2, Signed=1"; only id is a
            // parameter.
            SqlHelper.ExecuteSql("UPDATE ZL_Orderinfo SET " + set + " WHERE id=@id", SqlHelper.Param("@id", id));
        }
    }
}

/*
 * Stores cart line items in ZL_CartPro and ties them to orders. Add inserts an item under a
 * CartID, and the two Get methods list items either by cart or by order. UpCartProorcode stamps
 * every item of a cart with an order id. Items therefore appear in GetCartProOrderID only after
 * that call has run for their cart.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>购物车中的商品（ZL_CartPro）；Orderlistid 为所属订单</summary>
    public class B_CartPro
    {
        public void Add(M_CartPro model)
        {
            // Orderlistid is left out of the insert; UpCartProorcode sets it later.
            SqlHelper.ExecuteSql("INSERT INTO ZL_CartPro (CartID, ProID, Pronum, Shijia, Danwei, Proname, AllMoney, Username, Bindpro, Addtime)"
                + " VALUES (@CartID, @ProID, @Pronum, @Shijia, @Danwei, @Proname, @AllMoney, @Username, @Bindpro, @Addtime)",
                SqlHelper.Param("@CartID", model.CartID), SqlHelper.Param("@ProID", model.ProID), SqlHelper.Param("@Pronum", model.Pronum),
                SqlHelper.Param("@Shijia", model.Shijia), SqlHelper.Param("@Danwei", model.Danwei), SqlHelper.Param("@Proname", model.Proname),
                SqlHelper.Param("@AllMoney", model.AllMoney), SqlHelper.Param("@Username", model.Username), SqlHelper.Param("@Bindpro", model.Bindpro),
                SqlHelper.Param("@Addtime", model.Addtime));
        }

        public DataTable GetCartProCartID(int cartId)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_CartPro WHERE CartID=@CartID", SqlHelper.Param("@CartID", cartId));
        }

        public DataTable GetCartProOrderID(int orderId)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_CartPro WHERE Orderlistid=@Orderlistid", SqlHelper.Param("@Orderlistid", orderId));
        }

        /// <summary>把购物车中的商品记入订单</summary>
        public void UpCartProorcode(int orderId, int cartId)
        {
            // Updates every item with this CartID at once, including items that already carry
            // another order id.
            SqlHelper.ExecuteSql("UPDATE ZL_CartPro SET Orderlistid=@Orderlistid WHERE CartID=@CartID", SqlHelper.Param("@Orderlistid", orderId), SqlHelper.Param("@CartID", cartId));
        }
    }
}

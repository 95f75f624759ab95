/*
 * Reads and deletes shopping-cart rows in ZL_Cart. FondCartno returns every row that shares a cart
 * number, and DeleteByID removes one row by its id.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>购物车（ZL_Cart）；Cartid 为存于 Cookie "Shopby" 的购物车编号</summary>
    public class B_Cart
    {
        public DataTable FondCartno(string cartNo)
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Cart WHERE Cartid=@Cartid", SqlHelper.Param("@Cartid", cartNo));
        }

        public void DeleteByID(int id)
        {
            SqlHelper.ExecuteSql("DELETE FROM ZL_Cart WHERE id=@id", SqlHelper.Param("@id", id));
        }
    }
}

using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>商品（ZL_Commodities）</summary>
    public class B_Products
    {
        public M_Products GetproductByid(int id)
        {
            return SqlHelper.ExecuteModel<M_Products>("SELECT * FROM ZL_Commodities WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        /// <summary>把商品库存改为 stock</summary>
        public void ProUpStock(int id, int stock)
        {
            SqlHelper.ExecuteSql("UPDATE ZL_Commodities SET Stock=@Stock WHERE ID=@ID", SqlHelper.Param("@Stock", stock), SqlHelper.Param("@ID", id));
        }
    }
}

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
    }
}

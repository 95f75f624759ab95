/*
 * Looks up one VIP card type in ZL_CardType by its id and maps it into an M_CardType model.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>VIP卡类型（ZL_CardType）</summary>
    public class B_CardType
    {
        public M_CardType SelectType(int id)
        {
            return SqlHelper.ExecuteModel<M_CardType>("SELECT * FROM ZL_CardType WHERE id=@id", SqlHelper.Param("@id", id));
        }
    }
}

/*
 * Fetches a member's VIP card from ZL_Card by UserID.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>VIP卡（ZL_Card）</summary>
    public class B_Card
    {
        /// <summary>会员的VIP卡；没有时为空实例</summary>
        public M_Card SelectUser(int userId)
        {
            // ORDER BY Card_ID DESC puts the highest Card_ID first when a member has several
            // cards.
            return SqlHelper.ExecuteModel<M_Card>("SELECT * FROM ZL_Card WHERE UserID=@UserID ORDER BY Card_ID DESC", SqlHelper.Param("@UserID", userId));
        }
    }
}

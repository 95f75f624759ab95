/*
 * Looks up payment platforms in ZL_PayPlat by ID, by member group, or all, ordered by PayPlatID.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>支付平台（ZL_PayPlat）</summary>
    public class B_PayPlat
    {
        public M_PayPlat GetPayPlatByid(int payPlatID)
        {
            return SqlHelper.ExecuteModel<M_PayPlat>("SELECT * FROM ZL_PayPlat WHERE PayPlatID=@PayPlatID", SqlHelper.Param("@PayPlatID", payPlatID));
        }

        /// <summary>属于该会员组的支付平台（leadtoGroup 形如 ",1,2,"）</summary>
        public DataTable GetPayPlatByGroup(int groupID)
        {
            // Wrapping the ID in commas makes 1 match ",1,2," but not ",11,"; the stored list
            // needs commas at both ends for its first and last groups to match.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_PayPlat WHERE leadtoGroup LIKE @Group ORDER BY PayPlatID",
                SqlHelper.Param("@Group", "%," + groupID + ",%"));
        }

        public DataTable GetPayPlatAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_PayPlat ORDER BY PayPlatID");
        }
    }
}

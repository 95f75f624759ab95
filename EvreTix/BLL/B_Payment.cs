/*
 * Reads, updates and deletes online payment records in ZL_Payment, found by PaymentID or
 * PaymentNum. It also builds the site's base address from the current HTTP request. Update writes
 * every listed column from the model, so a caller should load the record first and change only
 * what it needs.
 */
using System.Web;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>在线支付记录（ZL_Payment）</summary>
    public class B_Payment
    {
        public M_Payment GetPamentByID(int paymentID)
        {
            return SqlHelper.ExecuteModel<M_Payment>("SELECT * FROM ZL_Payment WHERE PaymentID=@PaymentID", SqlHelper.Param("@PaymentID", paymentID));
        }

        /// <summary>按支付序号（订单号）取</summary>
        public M_Payment GetPaymentByName(string paymentNum)
        {
            // PaymentNum is matched exactly; with several matching rows, which one ExecuteModel
            // returns is up to SqlHelper.
            return SqlHelper.ExecuteModel<M_Payment>("SELECT * FROM ZL_Payment WHERE PaymentNum=@PaymentNum", SqlHelper.Param("@PaymentNum", paymentNum));
        }

        /// <summary>本站的主机名[:端口][/应用路径]，不含 http:// 与末尾的 /</summary>
        public string GetApplicationName()
        {
            // Needs a current HttpContext.
            HttpRequest request = HttpContext.Current.Request;
            // Example: host h on port 8080 with application path /shop gives "h:8080/shop"; at the
            // site root ApplicationPath is "/" and trimming leaves just the authority. The port
            // appears only when it is not the scheme's default.
            return request.Url.Authority + request.ApplicationPath.TrimEnd('/');
        }

        public bool Update(M_Payment info)
        {
            // True when a matching row was changed; PaymentID only selects the row and is not
            // itself updated.
            return SqlHelper.ExecuteSql("UPDATE ZL_Payment SET PaymentNum=@PaymentNum, PayPlatID=@PayPlatID, MoneyPay=@MoneyPay, MoneyTrue=@MoneyTrue, Status=@Status,"
                + " PlatformInfo=@PlatformInfo, SuccessTime=@SuccessTime, Remark=@Remark WHERE PaymentID=@PaymentID",
                SqlHelper.Param("@PaymentNum", info.PaymentNum), SqlHelper.Param("@PayPlatID", info.PayPlatID), SqlHelper.Param("@MoneyPay", info.MoneyPay),
                SqlHelper.Param("@MoneyTrue", info.MoneyTrue), SqlHelper.Param("@Status", info.Status), SqlHelper.Param("@PlatformInfo", info.PlatformInfo),
                SqlHelper.Param("@SuccessTime", info.SuccessTime), SqlHelper.Param("@Remark", info.Remark), SqlHelper.Param("@PaymentID", info.PaymentID)) > 0;
        }

        public bool Del(int paymentID)
        {
            // True when a row was removed.
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Payment WHERE PaymentID=@PaymentID", SqlHelper.Param("@PaymentID", paymentID)) > 0;
        }
    }
}

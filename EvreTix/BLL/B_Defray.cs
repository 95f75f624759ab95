/*
 * Lists every PayPal receiving account row in ZL_Defray, ordered by id.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>PayPal收款帐户（ZL_Defray）；Client_id 为收款的PayPal帐户</summary>
    public class B_Defray
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Defray ORDER BY id");
        }
    }
}

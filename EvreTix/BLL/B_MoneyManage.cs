/*
 * Reads currency rows from ZL_MoneyManage through SqlHelper: by currency code, all rows in id
 * order, or one row as a model by id.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>货币（ZL_MoneyManage）</summary>
    public class B_MoneyManage
    {
        /// <summary>某货币代码（如 GBP）的货币</summary>
        public DataSet GetMoney(string code)
        {
            // The single result table is wrapped in a new DataSet, so callers read it as
            // Tables[0].
            DataSet ds = new DataSet();
            ds.Tables.Add(SqlHelper.ExecuteTable("SELECT * FROM ZL_MoneyManage WHERE Money_code=@Money_code", SqlHelper.Param("@Money_code", code)));
            return ds;
        }

        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_MoneyManage ORDER BY id");
        }

        public M_MoneyManage GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_MoneyManage>("SELECT * FROM ZL_MoneyManage WHERE id=@id", SqlHelper.Param("@id", id));
        }
    }
}

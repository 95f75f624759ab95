/*
 * Deletes rows from the bound-product table ZL_BindPro that match a WHERE clause built by the
 * caller.
 */
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>商品的绑定销售商品（ZL_BindPro）</summary>
    public class B_BindPro
    {
        /// <summary>删除符合条件的行；where 为调用方给出的SQL片段</summary>
        public bool Delete_Where(string where)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_BindPro WHERE " + where) > 0;
        }
    }
}

/*
 * Lists ZL_Manufacturers rows in ascending ID order, optionally filtered by a name fragment.
 */
using System.Data;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>厂商（ZL_Manufacturers）</summary>
    public class B_Manufacturers
    {
        /// <summary>厂商列表；keyword 不为空时只取名称含它的厂商</summary>
        public DataTable GetManufacturersAll(string keyword)
        {
            // Null becomes '', which makes @Keyword='' true and returns every row. A keyword of
            // 'ab' instead keeps only names containing 'ab'.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Manufacturers WHERE @Keyword='' OR Producername LIKE CONCAT('%', @Keyword, '%') ORDER BY ID",
                SqlHelper.Param("@Keyword", keyword ?? ""));
        }
    }
}

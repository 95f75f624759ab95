/*
 * Handles ZL_GuessGameCate categories keyed by ID, each with a name, a color value and an OrderID.
 * Listing goes through SqlHelper.Select with a caller-given filter, fields and order; the other
 * methods run one parameterized statement each.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>竞猜游戏分类（ZL_GuessGameCate）</summary>
    public class B_GuessGameCate
    {
        /// <summary>按页面给出的条件、字段与排序列出分类；order 为空时不排序</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_GuessGameCate", fields, where, order);
        }

        public M_GuessGameCate GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_GuessGameCate>("SELECT * FROM ZL_GuessGameCate WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        /// <summary>新增分类，返回新分类ID</summary>
        public int GetInsert(M_GuessGameCate cate)
        {
            // ID is not written, and the int returned is whatever SqlHelper.Insert reports.
            return SqlHelper.Insert("INSERT INTO ZL_GuessGameCate (GuessCateName, GuessCateColor, OrderID) VALUES (@GuessCateName, @GuessCateColor, @OrderID)",
                SqlHelper.Param("@GuessCateName", cate.GuessCateName), SqlHelper.Param("@GuessCateColor", cate.GuessCateColor), SqlHelper.Param("@OrderID", cate.OrderID));
        }

        public bool GetUpdate(M_GuessGameCate cate)
        {
            // Rewrites name, color and OrderID together from cate, and cate.ID picks the row. The
            // result is true only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_GuessGameCate SET GuessCateName=@GuessCateName, GuessCateColor=@GuessCateColor, OrderID=@OrderID WHERE ID=@ID",
                SqlHelper.Param("@GuessCateName", cate.GuessCateName), SqlHelper.Param("@GuessCateColor", cate.GuessCateColor), SqlHelper.Param("@OrderID", cate.OrderID),
                SqlHelper.Param("@ID", cate.ID)) > 0;
        }

        public void GetDelete(int id)
        {
            // The count from ExecuteSql is dropped, so deleting an unknown ID gives no signal.
            SqlHelper.ExecuteSql("DELETE FROM ZL_GuessGameCate WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }
    }
}

/*
 * Layout entries of WAP pages in ZL_WapOrder. Each row belongs to a page (MainNode), may link to a
 * node (Nodeid), and has a position and an order. GetMain reads a page's entries together with the
 * linked node's name; the rest are fetch, insert and update by O_ID and a delete by a caller
 * condition.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>WAP页面的版面条目（ZL_WapOrder）</summary>
    public class B_WapOrder
    {
        /// <summary>页面 nodeid（"0" 为首页）的条目，带链接节点的 NodeName；postion 为 1 到 3 时只取该位置的</summary>
        public DataTable GetMain(string nodeid, int postion)
        {
            // LEFT JOIN keeps entries whose Nodeid matches no node, with NodeName null. The
            // position test lets all rows through for any value outside 1 to 3: postion 0 returns
            // top, middle and bottom, while postion 2 returns only the middle.
            return SqlHelper.ExecuteTable("SELECT o.*, n.NodeName FROM ZL_WapOrder o LEFT JOIN ZL_WapNode n ON n.N_ID=o.Nodeid"
                + " WHERE o.MainNode=@MainNode AND (@Postion NOT IN (1, 2, 3) OR o.Postion=@Postion) ORDER BY o.Postion, o.OrderID, o.O_ID",
                SqlHelper.Param("@MainNode", DataConverter.CLng(nodeid)), SqlHelper.Param("@Postion", postion));
        }

        public void Delete_Where(string where)
        {
            // The text follows WHERE as given, so an empty value leaves an invalid statement.
            SqlHelper.ExecuteSql("DELETE FROM ZL_WapOrder WHERE " + where);
        }

        public M_WapOrder GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_WapOrder>("SELECT * FROM ZL_WapOrder WHERE O_ID=@O_ID", SqlHelper.Param("@O_ID", id));
        }

        public int GetInsert(M_WapOrder order)
        {
            // O_ID is not inserted, so the @O_ID from Params goes unused.
            return SqlHelper.Insert("INSERT INTO ZL_WapOrder (MainNode, Nodeid, UbbType, UbbContent, Postion, OMore, NBR, OrderID)"
                + " VALUES (@MainNode, @Nodeid, @UbbType, @UbbContent, @Postion, @OMore, @NBR, @OrderID)", Params(order));
        }

        public bool GetUpdate(M_WapOrder order)
        {
            // Every column, MainNode and Postion included, is rewritten from the model, so pass
            // the loaded row.
            return SqlHelper.ExecuteSql("UPDATE ZL_WapOrder SET MainNode=@MainNode, Nodeid=@Nodeid, UbbType=@UbbType, UbbContent=@UbbContent, Postion=@Postion,"
                + " OMore=@OMore, NBR=@NBR, OrderID=@OrderID WHERE O_ID=@O_ID", Params(order)) > 0;
        }

        private static MySqlParameter[] Params(M_WapOrder o)
        {
            return new[] { SqlHelper.Param("@MainNode", o.MainNode), SqlHelper.Param("@Nodeid", o.Nodeid), SqlHelper.Param("@UbbType", o.UbbType),
                SqlHelper.Param("@UbbContent", o.UbbContent), SqlHelper.Param("@Postion", o.Postion), SqlHelper.Param("@OMore", o.OMore),
                SqlHelper.Param("@NBR", o.NBR), SqlHelper.Param("@OrderID", o.OrderID), SqlHelper.Param("@O_ID", o.O_ID) };
        }
    }
}

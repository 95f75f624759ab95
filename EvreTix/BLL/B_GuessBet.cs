/*
 * Stores bets in ZL_GuessBet. Pages list bets through a caller-built filter, read one by ID, add
 * new bets, and later record the outcome. After the insert, only betWin and betRemark change;
 * user, game, type, team and stake stay as first written.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>竞猜投注（ZL_GuessBet）</summary>
    public class B_GuessBet
    {
        /// <summary>按页面给出的条件、字段与排序列出投注；order 为空时不排序</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            // All three strings go unchanged to SqlHelper.Select together with the fixed table
            // name.
            return SqlHelper.Select("ZL_GuessBet", fields, where, order);
        }

        public M_GuessBet GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_GuessBet>("SELECT * FROM ZL_GuessBet WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        /// <summary>新增投注，返回新投注ID</summary>
        public int GetInsert(M_GuessBet bet)
        {
            return SqlHelper.Insert("INSERT INTO ZL_GuessBet (userName, betTime, betGameID, betType, betTeam, betMoney, betWin, betRemark)"
                + " VALUES (@userName, @betTime, @betGameID, @betType, @betTeam, @betMoney, @betWin, @betRemark)",
                SqlHelper.Param("@userName", bet.userName), SqlHelper.Param("@betTime", bet.betTime), SqlHelper.Param("@betGameID", bet.betGameID),
                SqlHelper.Param("@betType", bet.betType), SqlHelper.Param("@betTeam", bet.betTeam), SqlHelper.Param("@betMoney", bet.betMoney),
                SqlHelper.Param("@betWin", bet.betWin), SqlHelper.Param("@betRemark", bet.betRemark));
        }

        /// <summary>结算或取消后记下输赢与备注</summary>
        public bool GetUpdate(M_GuessBet bet)
        {
            // Only bet.ID, bet.betWin and bet.betRemark are read, so a model with just those set
            // is enough. The result is true only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_GuessBet SET betWin=@betWin, betRemark=@betRemark WHERE ID=@ID",
                SqlHelper.Param("@betWin", bet.betWin), SqlHelper.Param("@betRemark", bet.betRemark), SqlHelper.Param("@ID", bet.ID)) > 0;
        }
    }
}

/*
 * Tracks each member's guessing coins in ZL_GuessMP. Records are looked up by username but updated
 * by ID.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>会员的竞猜游戏币（ZL_GuessMP）</summary>
    public class B_GuessMP
    {
        /// <summary>按会员名取游戏币记录；没有时 ID 为0</summary>
        public M_GuessMP GetMpByUN(string userName)
        {
            return SqlHelper.ExecuteModel<M_GuessMP>("SELECT * FROM ZL_GuessMP WHERE username=@username", SqlHelper.Param("@username", userName));
        }

        public int GetInsert(M_GuessMP mp)
        {
            // Starts a member's record with the given MPNum. ID is not written.
            return SqlHelper.Insert("INSERT INTO ZL_GuessMP (username, MPNum) VALUES (@username, @MPNum)",
                SqlHelper.Param("@username", mp.username), SqlHelper.Param("@MPNum", mp.MPNum));
        }

        public bool GetUpdate(M_GuessMP mp)
        {
            // The update is keyed on ID, not username, so pass the record returned by GetMpByUN
            // with its ID set. MPNum is written as given, so the caller works out the new total:
            // for example, 100 read and 30 spent means 70 written.
            return SqlHelper.ExecuteSql("UPDATE ZL_GuessMP SET MPNum=@MPNum WHERE ID=@ID", SqlHelper.Param("@MPNum", mp.MPNum), SqlHelper.Param("@ID", mp.ID)) > 0;
        }
    }
}

/*
 * Keeps guessing-game matches in ZL_GuessGame, keyed by ID, with listing, loading, inserting, full
 * updates, deletes and a status-only update. GetInsert and GetUpdate share the Parameters builder,
 * so a new column must be added to that array and to both SQL strings. GetUpdateStatus changes
 * IsOver alone, leaving odds, points and score untouched.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>竞猜比赛（ZL_GuessGame）</summary>
    public class B_GuessGame
    {
        /// <summary>按页面给出的条件、字段与排序列出比赛；order 为空时不排序</summary>
        public DataTable Select_Where(string where, string fields, string order)
        {
            return SqlHelper.Select("ZL_GuessGame", fields, where, order);
        }

        public DataTable Select_All()
        {
            // Unlike Select_Where, this has no ORDER BY, so row order is whatever MySQL returns.
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_GuessGame");
        }

        public M_GuessGame GetSelect(int id)
        {
            return SqlHelper.ExecuteModel<M_GuessGame>("SELECT * FROM ZL_GuessGame WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        public int GetInsert(M_GuessGame game)
        {
            // ID is not in the column list, so the stored ID does not come from game.ID. The @ID
            // parameter built by Parameters is not referenced here.
            return SqlHelper.Insert("INSERT INTO ZL_GuessGame (matchType, matchTime, OverTime, firstTeam, secondTeam, firstReturn, secondReturn, bigPReturn, sPReturn, concedePoints, bsPoints, concedeResult, bsResult, score, IsOver)"
                + " VALUES (@matchType, @matchTime, @OverTime, @firstTeam, @secondTeam, @firstReturn, @secondReturn, @bigPReturn, @sPReturn, @concedePoints, @bsPoints, @concedeResult, @bsResult, @score, @IsOver)", Parameters(game));
        }

        public bool GetUpdate(M_GuessGame game)
        {
            // Overwrites all fifteen data columns, IsOver included, from game, and game.ID picks
            // the row. The result is true only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_GuessGame SET matchType=@matchType, matchTime=@matchTime, OverTime=@OverTime, firstTeam=@firstTeam, secondTeam=@secondTeam, firstReturn=@firstReturn,"
                + " secondReturn=@secondReturn, bigPReturn=@bigPReturn, sPReturn=@sPReturn, concedePoints=@concedePoints, bsPoints=@bsPoints, concedeResult=@concedeResult, bsResult=@bsResult,"
                + " score=@score, IsOver=@IsOver WHERE ID=@ID", Parameters(game)) > 0;
        }

        public void GetDelete(int id)
        {
            // The count from ExecuteSql is discarded, so a caller cannot tell whether a row was
            // removed.
            SqlHelper.ExecuteSql("DELETE FROM ZL_GuessGame WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        public void GetUpdateStatus(int id, string isOver)
        {
            // isOver is bound as a string, and only IsOver changes. The count is discarded.
            SqlHelper.ExecuteSql("UPDATE ZL_GuessGame SET IsOver=@IsOver WHERE ID=@ID", SqlHelper.Param("@IsOver", isOver), SqlHelper.Param("@ID", id));
        }

        private static MySqlParameter[] Parameters(M_GuessGame game)
        {
            // Sixteen parameters; each name must match the placeholder spelling used in both
            // statements.
            return new[] {
                SqlHelper.Param("@ID", game.ID), SqlHelper.Param("@matchType", game.matchType), SqlHelper.Param("@matchTime", game.matchTime),
                SqlHelper.Param("@OverTime", game.OverTime), SqlHelper.Param("@firstTeam", game.firstTeam), SqlHelper.Param("@secondTeam", game.secondTeam),
                SqlHelper.Param("@firstReturn", game.firstReturn), SqlHelper.Param("@secondReturn", game.secondReturn), SqlHelper.Param("@bigPReturn", game.bigPReturn),
                SqlHelper.Param("@sPReturn", game.sPReturn), SqlHelper.Param("@concedePoints", game.concedePoints), SqlHelper.Param("@bsPoints", game.bsPoints),
                SqlHelper.Param("@concedeResult", game.concedeResult), SqlHelper.Param("@bsResult", game.bsResult), SqlHelper.Param("@score", game.score),
                SqlHelper.Param("@IsOver", game.IsOver) };
        }
    }
}

/*
 * Stores and reads guild user rows in ZL_Game_GHUser, keyed by ID, with each method issuing one
 * parameterized SqlHelper statement. There is no update method: a row is written whole by
 * AddGameGHUser and afterwards only read or deleted.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会用户（ZL_Game_GHUser）</summary>
    public class B_Game_GHUser
    {
        public int AddGameGHUser(M_Game_GHUser m)
        {
            // All eleven data columns, AddTime and ExitTime included, are taken from the model as
            // given. ID is not written.
            return SqlHelper.Insert("INSERT INTO ZL_Game_GHUser (UID, GID, Job, Grade, Aurum, Dedicative, Experiential, Money, Medal, AddTime, ExitTime)"
                + " VALUES (@UID, @GID, @Job, @Grade, @Aurum, @Dedicative, @Experiential, @Money, @Medal, @AddTime, @ExitTime)",
                SqlHelper.Param("@UID", m.UID), SqlHelper.Param("@GID", m.GID), SqlHelper.Param("@Job", m.Job), SqlHelper.Param("@Grade", m.Grade),
                SqlHelper.Param("@Aurum", m.Aurum), SqlHelper.Param("@Dedicative", m.Dedicative), SqlHelper.Param("@Experiential", m.Experiential),
                SqlHelper.Param("@Money", m.Money), SqlHelper.Param("@Medal", m.Medal), SqlHelper.Param("@AddTime", m.AddTime), SqlHelper.Param("@ExitTime", m.ExitTime));
        }

        public M_Game_GHUser GetGhUserByID(int id)
        {
            return SqlHelper.ExecuteModel<M_Game_GHUser>("SELECT * FROM ZL_Game_GHUser WHERE ID=@ID", SqlHelper.Param("@ID", id));
        }

        public DataTable GetGHUserAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_GHUser ORDER BY ID DESC");
        }

        public bool DeleteGameGHUserByID(int id)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_GHUser WHERE ID=@ID", SqlHelper.Param("@ID", id)) > 0;
        }
    }
}

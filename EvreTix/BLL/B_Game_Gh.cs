/*
 * Maintains ZL_Game_Gh guild rows keyed by Gid. Insert and update share one column list (Fields)
 * and one parameter builder (Parameters), so both statements write the same sixteen columns. The
 * insert adds CreateTime on top, and the update leaves it as stored. UpdateGameGhCheck is a narrow
 * path that sets only GCheck to 1.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;
using MySql.Data.MySqlClient;

namespace EvreTix.BLL
{
    /// <summary>公会（ZL_Game_Gh）</summary>
    public class B_Game_Gh
    {
        private const string Fields = "Gname=@Gname, GameClass=@GameClass, GCreateUserID=@GCreateUserID, Glevel=@Glevel, GLogo=@GLogo, Gbanner=@Gbanner, Gmail=@Gmail, Gmoney=@Gmoney,"
            + " RegUserNum=@RegUserNum, Skins=@Skins, Template=@Template, Visualize=@Visualize, bloc=@bloc, FamilyName=@FamilyName, Devote=@Devote, GCheck=@GCheck";

        public int AddGameGh(M_Game_Gh model)
        {
            // CreateTime is appended only here, which is why UpdateGameGh keeps the original
            // creation time. Gid is not among the written columns.
            return SqlHelper.Insert("INSERT INTO ZL_Game_Gh SET " + Fields + ", CreateTime=@CreateTime", Parameters(model));
        }

        /// <summary>修改公会，创建时间不变</summary>
        public bool UpdateGameGh(M_Game_Gh model)
        {
            return SqlHelper.ExecuteSql("UPDATE ZL_Game_Gh SET " + Fields + " WHERE Gid=@Gid", Parameters(model)) > 0;
        }

        /// <summary>审核通过</summary>
        public bool UpdateGameGhCheck(int gid)
        {
            // Touches only GCheck, so a guild can be approved without loading and resaving the
            // whole model.
            return SqlHelper.ExecuteSql("UPDATE ZL_Game_Gh SET GCheck=1 WHERE Gid=@Gid", SqlHelper.Param("@Gid", gid)) > 0;
        }

        public M_Game_Gh GetGameGhById(int gid)
        {
            return SqlHelper.ExecuteModel<M_Game_Gh>("SELECT * FROM ZL_Game_Gh WHERE Gid=@Gid", SqlHelper.Param("@Gid", gid));
        }

        public DataTable GetGameGhAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Gh ORDER BY Gid DESC");
        }

        public bool delGameGh(int gid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Gh WHERE Gid=@Gid", SqlHelper.Param("@Gid", gid)) > 0;
        }

        private static MySqlParameter[] Parameters(M_Game_Gh m)
        {
            // One array serves both statements. It carries @Gid, which only the update references,
            // and @CreateTime, which only the insert references.
            return new[] {
                SqlHelper.Param("@Gid", m.Gid), SqlHelper.Param("@Gname", m.Gname), SqlHelper.Param("@GameClass", m.GameClass), SqlHelper.Param("@GCreateUserID", m.GCreateUserID),
                SqlHelper.Param("@Glevel", m.Glevel), SqlHelper.Param("@GLogo", m.GLogo), SqlHelper.Param("@Gbanner", m.Gbanner), SqlHelper.Param("@Gmail", m.Gmail),
                SqlHelper.Param("@Gmoney", m.Gmoney), SqlHelper.Param("@RegUserNum", m.RegUserNum), SqlHelper.Param("@Skins", m.Skins), SqlHelper.Param("@Template", m.Template),
                SqlHelper.Param("@Visualize", m.Visualize), SqlHelper.Param("@bloc", m.bloc), SqlHelper.Param("@FamilyName", m.FamilyName), SqlHelper.Param("@Devote", m.Devote),
                SqlHelper.Param("@GCheck", m.GCheck), SqlHelper.Param("@CreateTime", m.CreateTime) };
        }
    }
}

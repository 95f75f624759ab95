/*
 * Manages ZL_Game_Office position rows keyed by Oid, each tied to a guild through Gid. Besides
 * plain add, read, update and delete, GameofficeNameAll joins ZL_Game_Gh so that positions can be
 * found by a fragment of their guild's name.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>公会职位（ZL_Game_Office）</summary>
    public class B_Game_Office
    {
        public int AddGameOffice(M_Game_Office m)
        {
            // Every column is taken from m, including CreateTime, which UpdateGameOffice later
            // leaves alone. Oid is not written.
            return SqlHelper.Insert("INSERT INTO ZL_Game_Office (Gid, OClass, Olevel, OUserID, Permissions, CreateTime) VALUES (@Gid, @OClass, @Olevel, @OUserID, @Permissions, @CreateTime)",
                SqlHelper.Param("@Gid", m.Gid), SqlHelper.Param("@OClass", m.OClass), SqlHelper.Param("@Olevel", m.Olevel), SqlHelper.Param("@OUserID", m.OUserID),
                SqlHelper.Param("@Permissions", m.Permissions), SqlHelper.Param("@CreateTime", m.CreateTime));
        }

        /// <summary>修改职位，创建时间不变</summary>
        public bool UpdateGameOffice(M_Game_Office m)
        {
            // Gid may change here, which moves the position to another guild. The result is true
            // only when the count from ExecuteSql is above zero.
            return SqlHelper.ExecuteSql("UPDATE ZL_Game_Office SET Gid=@Gid, OClass=@OClass, Olevel=@Olevel, OUserID=@OUserID, Permissions=@Permissions WHERE Oid=@Oid",
                SqlHelper.Param("@Gid", m.Gid), SqlHelper.Param("@OClass", m.OClass), SqlHelper.Param("@Olevel", m.Olevel), SqlHelper.Param("@OUserID", m.OUserID),
                SqlHelper.Param("@Permissions", m.Permissions), SqlHelper.Param("@Oid", m.Oid)) > 0;
        }

        public M_Game_Office GetGameOfficeByOid(int oid)
        {
            return SqlHelper.ExecuteModel<M_Game_Office>("SELECT * FROM ZL_Game_Office WHERE Oid=@Oid", SqlHelper.Param("@Oid", oid));
        }

        public DataTable GameOfficeAll()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_Game_Office ORDER BY Oid DESC");
        }

        /// <summary>按公会名查找职位</summary>
        public DataTable GameofficeNameAll(string gname)
        {
            // Inner join: a position whose Gid has no ZL_Game_Gh row never appears. A name of
            // 'dra' matches any Gname containing 'dra', and an empty name returns every position
            // that has a guild. Only the office columns (o.*) are returned.
            return SqlHelper.ExecuteTable("SELECT o.* FROM ZL_Game_Office o JOIN ZL_Game_Gh g ON g.Gid=o.Gid WHERE g.Gname LIKE CONCAT('%', @Gname, '%') ORDER BY o.Oid DESC",
                SqlHelper.Param("@Gname", gname));
        }

        public bool delGameOffice(int oid)
        {
            return SqlHelper.ExecuteSql("DELETE FROM ZL_Game_Office WHERE Oid=@Oid", SqlHelper.Param("@Oid", oid)) > 0;
        }
    }
}

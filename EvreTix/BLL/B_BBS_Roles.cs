/*
 * Lists forum roles ordered by RoleID and inserts new roles by name alone, leaving RoleID to the
 * database and returning what SqlHelper.Insert yields.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>论坛角色（ZL_BBS_Roles）</summary>
    public class B_BBS_Roles
    {
        public DataTable Select_All()
        {
            return SqlHelper.ExecuteTable("SELECT * FROM ZL_BBS_Roles ORDER BY RoleID");
        }

        /// <summary>新增角色，返回新角色ID</summary>
        public int GetInsert(M_BBS_Roles m)
        {
            return SqlHelper.Insert("INSERT INTO ZL_BBS_Roles (Name) VALUES (@Name)", SqlHelper.Param("@Name", m.Name));
        }
    }
}

/*
 * Forum role record. Name starts empty, so it is not null after construction.
 */
namespace EvreTix.Model
{
    /// <summary>论坛角色（ZL_BBS_Roles）</summary>
    public class M_BBS_Roles
    {
        public M_BBS_Roles()
        {
            Name = "";
        }

        public int RoleID { get; set; }
        public string Name { get; set; }
    }
}

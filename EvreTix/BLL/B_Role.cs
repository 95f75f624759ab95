namespace EvreTix.BLL
{
    /// <summary>管理员角色（页面只建实例）</summary>
    public class B_Role
    {
    }
}

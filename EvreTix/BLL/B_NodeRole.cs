namespace EvreTix.BLL
{
    /// <summary>角色的节点权限（页面只建实例）</summary>
    public class B_NodeRole
    {
    }
}

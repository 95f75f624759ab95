namespace EvreTix.BLL
{
    /// <summary>审核状态（页面只建实例）</summary>
    public class B_AuditingState
    {
    }
}

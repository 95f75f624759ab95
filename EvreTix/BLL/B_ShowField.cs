namespace EvreTix.BLL
{
    /// <summary>模型字段的显示（页面只建实例）</summary>
    public class B_ShowField
    {
    }
}

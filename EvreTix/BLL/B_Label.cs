namespace EvreTix.BLL
{
    /// <summary>标签（页面只建实例）</summary>
    public class B_Label
    {
    }
}

namespace EvreTix.BLL
{
    /// <summary>专题（页面只建实例）</summary>
    public class B_SpecInfo
    {
    }
}

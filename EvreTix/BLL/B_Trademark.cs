namespace EvreTix.BLL
{
    /// <summary>商标（页面只建实例）</summary>
    public class B_Trademark
    {
    }
}

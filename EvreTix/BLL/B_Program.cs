namespace EvreTix.BLL
{
    /// <summary>程序（页面只建实例）</summary>
    public class B_Program
    {
    }
}

namespace EvreTix.BLL
{
    /// <summary>流程（页面只建实例）</summary>
    public class B_Process
    {
    }
}

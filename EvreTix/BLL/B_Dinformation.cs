namespace EvreTix.BLL
{
    /// <summary>3D展会设置（页面只建实例）</summary>
    public class B_Dinformation
    {
    }
}

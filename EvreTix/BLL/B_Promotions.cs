namespace EvreTix.BLL
{
    /// <summary>促销方案（页面只建实例）</summary>
    public class B_Promotions
    {
    }
}

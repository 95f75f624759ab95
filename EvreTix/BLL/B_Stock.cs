namespace EvreTix.BLL
{
    /// <summary>库存（页面只建实例）</summary>
    public class B_Stock
    {
    }
}

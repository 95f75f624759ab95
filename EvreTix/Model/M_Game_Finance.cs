namespace EvreTix.Model
{
    /// <summary>公会财务</summary>
    public class M_Game_Finance
    {
    }
}

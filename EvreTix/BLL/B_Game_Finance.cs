namespace EvreTix.BLL
{
    /// <summary>公会财务</summary>
    public class B_Game_Finance
    {
    }
}

namespace EvreTix.Model
{
    /// <summary>运营游戏</summary>
    public class M_Game
    {
    }
}

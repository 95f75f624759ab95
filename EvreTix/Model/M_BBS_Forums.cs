namespace EvreTix.Model
{
    /// <summary>论坛版块</summary>
    public class M_BBS_Forums
    {
    }
}

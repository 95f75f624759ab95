namespace EvreTix.BLL
{
    /// <summary>论坛版块</summary>
    public class B_BBS_Forums
    {
    }
}

/*
 * Two condition kinds with explicit values 0 and 1, so stored numbers stay stable.
 */
namespace EvreTix.Model
{
    /// <summary>游戏自动开区条件</summary>
    public enum GameOpenConditionType
    {
        充值 = 0,
        积分 = 1
    }
}

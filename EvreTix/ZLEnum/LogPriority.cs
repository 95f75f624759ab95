/*
 * Log priority levels; the only member has value 1.
 */
namespace EvreTix.ZLEnum
{
    /// <summary>日志优先级别</summary>
    public enum LogPriority
    {
        危急 = 1
    }
}

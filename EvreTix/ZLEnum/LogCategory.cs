/*
 * Log categories; the only member has value 1.
 */
namespace EvreTix.ZLEnum
{
    /// <summary>日志分类</summary>
    public enum LogCategory
    {
        系统故障 = 1
    }
}

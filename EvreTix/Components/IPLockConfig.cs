/*
 * Holds the IP blacklist text, read as part of the site configuration.
 */
namespace EvreTix.Components
{
    /// <summary>访问黑名单：以逗号或换行分隔的IP</summary>
    public class IPLockConfig
    {
        public string LockIPBlack = "";
    }
}
